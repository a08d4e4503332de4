/*
 * Loads the scanner settings held in scannerconfig into the form's controls, checks and writes
 * them back, and wires the handlers that keep those controls consistent while the user edits.
 * GetScannerConfig fills the controls and then calls the enable/disable handlers itself, so
 * control state matches the loaded values. SetScannerConfig checks inputs in order; on the first
 * failure it shows a message and sets DialogResult to None so the dialog stays open. When the
 * checks pass it copies the values into scannerconfig and hands it, or null when the scanner is
 * off, to ProjectScannerControl. ScannerBindingEvent attaches digit-only and hex-only key filters
 * and range checks. preScannerInterval, preScannerStartCode and preScannerEndCode hold the last
 * accepted text so a rejected edit can be rolled back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Modules;
using Hmi.Project.Units;
using Hmi.UI.Forms;
using Hmi.UI.Forms.General;


namespace Hmi.Units.Component
{
    public partial class SystemSetFrm : HMIBaseForm
    {
        // 获取扫码枪配置
        public void GetScannerConfig()
        {
            // Set here directly so the groups follow the saved flag even when assigning Checked
            // below leaves the value unchanged and raises no CheckedChanged.
            grpScannerConnection.Visible = grpScannerParam.Visible = scannerconfig.ScannerUsed;

            chkScannerUsed.Checked = scannerconfig.ScannerUsed;

            // The SCANNER_TYPE value is used as the combo index, so the combo items must follow
            // the enum's order; the rest of this file treats index 0 as the serial-port choice.
            cmbScannerConnectType.SelectedIndex = (int)scannerconfig.Type;
            // Serial fields are loaded only when at least one port is listed and the type is
            // serial; otherwise they keep their current contents.
            if(ports.Count > 0 && scannerconfig.Type == SCANNER_TYPE.COM_SCANNER)
            {
                // A saved port that is not in the list falls back to the first port, e.g. ports
                // ["COM1","COM3"] and UsedCom "COM5" give IndexOf -1, so index 0 is selected.
                cmbScannerPort.SelectedIndex = ports.IndexOf(scannerconfig.UsedCom) == -1 ? 0 : ports.IndexOf(scannerconfig.UsedCom);
                cmbScannerBaud.Text = scannerconfig.UartParam.Baud.ToString();
                // Parity is stored as an index into the parity combo, while baud, data bits and
                // stop bits are matched by their text; SetScannerConfig writes them back the same
                // way.
                cmbScannerParityBit.SelectedIndex = scannerconfig.UartParam.Parity;
                cmbScannerDataBit.Text = scannerconfig.UartParam.DataBits.ToString();
                cmbScannerStopBit.Text = scannerconfig.UartParam.StopBits.ToString();
            }
            cmbInEncode.SelectedIndex = (int)scannerconfig.InEncode;
            tbxRunControlAddr.Text = scannerconfig.RunControlAddr.ToString();
            tbxStorageAddr.Text = scannerconfig.StorageAddr.ToString();
            tbxStatusAddr.Text = scannerconfig.StatusAddr.ToString();
            tbxScannerInterval.Text = scannerconfig.TimeInterval.ToString();

            // A MaxReciveLength of -1 marks variable-length mode, where the length is taken from
            // the register at ReciveLengthAddr; SetScannerConfig writes the same pair.
            chkReadLenVar.Checked = scannerconfig.MaxReciveLength == -1;
            numReadLen.Value = scannerconfig.MaxReciveLength;
            // Called directly so numReadLen and tbxReciveLengthAddr are enabled to match the
            // loaded mode.
            ChkReadLenVar_CheckChanged(this, new EventArgs());
            if (chkReadLenVar.Checked)
                tbxReciveLengthAddr.Text = scannerconfig.ReciveLengthAddr.ToString();

            // The start-code mode is decoded from UseStartCode and the two addresses: off, fixed
            // bytes when both addresses are -1, or register mode when either address is set.
            if (!scannerconfig.UseStartCode)
            {
                rdoNoStartCode.Checked = true;
                tbxStartCode.Text = tbxStartCodeAddr.Text = tbxStartCodeLenAddr.Text = "";
            }
            else if (scannerconfig.startCodeAddr == -1 && scannerconfig.startCodeLenAddr == -1)
            {
                rdoSelfStartCode.Checked = true;
                string StartCode = string.Empty;
                if (scannerconfig.StartCode.Length == 0)
                    tbxStartCode.Text = "";
                else
                {
                    // Each value becomes two uppercase hex digits plus a space, e.g. {2, 171}
                    // gives "02 AB ", which is the layout TextBoxHex_TextChanged produces.
                    scannerconfig.StartCode.ToList().ForEach(m =>
                    {
                        StartCode += m.ToString("X").PadLeft(2, '0') + " ";
                    });
                    // Drops the trailing space, so "02 AB " becomes "02 AB".
                    tbxStartCode.Text = StartCode.Substring(0, StartCode.Length - 1);
                }
                tbxStartCodeAddr.Text = tbxStartCodeLenAddr.Text = "";
            }
            else if (scannerconfig.startCodeAddr != -1 || scannerconfig.startCodeLenAddr != -1)
            {
                // Only startCodeAddr is shown in register mode; tbxStartCodeLenAddr is left with
                // whatever text it already had.
                rdoStartCodeVar.Checked = true;
                tbxStartCode.Text = "";
                tbxStartCodeAddr.Text = scannerconfig.startCodeAddr.ToString();
            }
            // Called directly so the start-code boxes are enabled to match the radio chosen above.
            StartCodeRelativeRdos_CheckChanged(this, new EventArgs());

            // End code uses the same three modes as the start code, decoded from UseEndCode,
            // endCodeAddr and endCodeLenAddr.
            if (!scannerconfig.UseEndCode)
            {
                rdoNoEndCode.Checked = true;
                tbxEndCode.Text = tbxEndCodeAddr.Text = tbxEndCodeLenAddr.Text = "";
            }
            else if (scannerconfig.endCodeAddr == -1 && scannerconfig.endCodeLenAddr == -1)
            {
                rdoSelfEndCode.Checked = true;
                string EndCode = string.Empty;
                if (scannerconfig.EndCode.Length == 0)
                    tbxEndCode.Text = "";
                else
                {
                    // Same hex layout as the start code, e.g. {13, 10} gives "0D 0A".
                    scannerconfig.EndCode.ToList().ForEach(m =>
                    {
                        EndCode += m.ToString("X").PadLeft(2, '0') + " ";
                    });
                    tbxEndCode.Text = EndCode.Substring(0, EndCode.Length - 1);
                }
                tbxEndCodeAddr.Text = tbxEndCodeLenAddr.Text = "";
            }
            else if (scannerconfig.endCodeAddr != -1 || scannerconfig.endCodeLenAddr != -1)
            {
                rdoEndCodeVar.Checked = true;
                tbxEndCode.Text = "";
                tbxEndCodeAddr.Text = scannerconfig.endCodeAddr.ToString();
            }
            // Syncs the enabled state of the end-code boxes with the radio chosen above.
            EndCodeRelativeRdos_CheckChanged(this, new EventArgs());
        }
        // 设置扫码枪配置
        public void SetScannerConfig()
        {
            // When the scanner is off, no input is checked and null is handed on at the end.
            if (chkScannerUsed.Checked)
            {
                // An index of -1 means no port was picked or the port list is empty.
                if (cmbScannerPort.SelectedIndex == -1)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请选择扫码枪对应的串口或检查当前是否有可用串口。"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DialogResult = DialogResult.None;
                    return;
                }
                // Collects the project's free devices whose CommName equals the selected port, so
                // a port shared with another device can be reported.
                List<PrjDev> prjDevs = ProjectControl.Instance.ProjectDeviceControl.GetAllUserFreeDevices().Where(m => m.CommName == cmbScannerPort.SelectedValue.ToString()).ToList();
                // Index 0 is the serial type, the only one needing baud and parity.
                if (cmbScannerConnectType.SelectedIndex == 0)
                {
                    // Only a message is shown here; saving carries on afterwards.
                    if (prjDevs.Count != 0)
                    {
                        prjDevs.ForEach(m =>
                        {
                            if(m.CommName == cmbScannerPort.Text)
                            {
                                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("串口被多程序使用，请检查串口配置。"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        });
                    }
                    if (string.IsNullOrEmpty(cmbScannerBaud.Text) )
                    {
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请选择波特率。"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        DialogResult = DialogResult.None;
                        return;
                    }
                    if (string.IsNullOrEmpty(cmbScannerParityBit.Text))
                    {
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请选择校验位。"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        DialogResult = DialogResult.None;
                        return;
                    }
                    
                }
                if(string.IsNullOrEmpty(tbxStorageAddr.Text))
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请输入接收地址。"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DialogResult = DialogResult.None;
                    return;
                }
                if (string.IsNullOrEmpty(tbxStatusAddr.Text))
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请输入扫码状态地址。"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DialogResult = DialogResult.None;
                    return;
                }
                // A fixed read length must lie in 10 to 1024 inclusive: 9 and 1025 are rejected,
                // 10 and 1024 are accepted.
                if (!chkReadLenVar.Checked && (numReadLen.Value <= 9 || numReadLen.Value >= 1025))
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请输入正确的读取长度(10-1024)。"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DialogResult = DialogResult.None;
                    return;
                }

                // From here the checked values are copied into scannerconfig.
                scannerconfig.ScannerUsed = chkScannerUsed.Checked;
                scannerconfig.Type = (SCANNER_TYPE)cmbScannerConnectType.SelectedIndex;
                if (scannerconfig.Type == SCANNER_TYPE.COM_SCANNER)
                {
                    scannerconfig.UsedCom = cmbScannerPort.SelectedValue.ToString();
                    // Baud, data bits and stop bits are parsed from the combo text, and parity is
                    // taken as the index, mirroring how GetScannerConfig loads them.
                    scannerconfig.UartParam.Baud = int.Parse(cmbScannerBaud.Text);
                    scannerconfig.UartParam.Parity = cmbScannerParityBit.SelectedIndex;
                    scannerconfig.UartParam.DataBits = int.Parse(cmbScannerDataBit.Text);
                    scannerconfig.UartParam.StopBits = int.Parse(cmbScannerStopBit.Text);
                }
                // The input encoding is stored whatever the connection type, although its combo is
                // shown only for index 1.
                scannerconfig.InEncode = (SCAN_IN_ENCODE)cmbInEncode.SelectedIndex;
                if (string.IsNullOrEmpty(tbxRunControlAddr.Text))
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请输入正确的运行控制寄存器地址。"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DialogResult = DialogResult.None;
                    return;
                }
                // Address boxes only take digits through TextBox_KeyPress, and this parse follows
                // the empty-text check above.
                scannerconfig.RunControlAddr = int.Parse(tbxRunControlAddr.Text);
                if (string.IsNullOrEmpty(tbxStorageAddr.Text))
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请输入正确的接收地址。"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DialogResult = DialogResult.None;
                    return;
                }
                scannerconfig.StorageAddr = int.Parse(tbxStorageAddr.Text);
                if (string.IsNullOrEmpty(tbxStatusAddr.Text))
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请输入正确的扫码状态寄存器地址。"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DialogResult = DialogResult.None;
                    return;
                }
                scannerconfig.StatusAddr = int.Parse(tbxStatusAddr.Text);
                if (string.IsNullOrEmpty(tbxScannerInterval.Text))
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请输入正确的扫码间隔时间。"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DialogResult = DialogResult.None;
                    return;
                }
                scannerconfig.TimeInterval = int.Parse(tbxScannerInterval.Text);
                // Only one length source is kept: variable mode stores the register address with
                // MaxReciveLength -1, while fixed mode stores the length with ReciveLengthAddr -1.
                if (chkReadLenVar.Checked)
                {
                    if (string.IsNullOrEmpty(tbxReciveLengthAddr.Text))
                    {
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请输入正确的读取长度寄存器地址。"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        DialogResult = DialogResult.None;
                        return;
                    }

                    scannerconfig.ReciveLengthAddr = int.Parse(tbxReciveLengthAddr.Text);
                    scannerconfig.MaxReciveLength = -1;
                }
                else
                {
                    scannerconfig.ReciveLengthAddr = -1;
                    scannerconfig.MaxReciveLength = (int)numReadLen.Value;
                }
                // The start code is stored in the form GetScannerConfig decodes: fixed bytes with
                // both addresses -1, or an address with startCodeLenAddr -1 and an empty
                // StartCode.
                scannerconfig.UseStartCode = !rdoNoStartCode.Checked;
                if (scannerconfig.UseStartCode)
                {
                    if (rdoSelfStartCode.Checked)
                    {
                        if (string.IsNullOrEmpty(tbxStartCode.Text))
                        {
                            MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请输入正确的自定义起始码！"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            DialogResult = DialogResult.None;
                            return;
                        }
                        List<int> startCodes = new List<int>();
                        // Split on single spaces, with each token read as base 16, e.g. "02 AB"
                        // gives [2, 171].
                        tbxStartCode.Text.Split(' ').ToList().ForEach(m =>
                        {
                            startCodes.Add(Convert.ToInt32(m, 16));
                        });
                        scannerconfig.StartCode = startCodes.ToArray();
                        scannerconfig.startCodeAddr = -1;
                        scannerconfig.startCodeLenAddr = -1;
                    }
                    else
                    {
                        // Register mode needs only the start-code address; the length address box
                        // is not read.
                        if (string.IsNullOrEmpty(tbxStartCodeAddr.Text))
                        {
                            MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请输入正确的起始码寄存器地址！"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            DialogResult = DialogResult.None;
                            return;
                        }
                        scannerconfig.StartCode = new int[0];
                        scannerconfig.startCodeAddr = int.Parse(tbxStartCodeAddr.Text);
                        scannerconfig.startCodeLenAddr = -1;
                    }
                }
                else
                {
                    // With no start code, the bytes and both addresses are cleared so no earlier
                    // mode lingers.
                    scannerconfig.StartCode = new int[0];
                    scannerconfig.startCodeAddr = -1;
                    scannerconfig.startCodeLenAddr = -1;
                }
                // End code is stored with the same rules as the start code.
                scannerconfig.UseEndCode = !rdoNoEndCode.Checked;
                if (scannerconfig.UseEndCode)
                {
                    if (rdoSelfEndCode.Checked)
                    {
                        if (string.IsNullOrEmpty(tbxEndCode.Text))
                        {
                            MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请输入正确的结束码！"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            DialogResult = DialogResult.None;
                            return;
                        }
                        List<int> endCodes = new List<int>();
                        // Same parsing as the start code, e.g. "0D 0A" gives [13, 10].
                        tbxEndCode.Text.Split(' ').ToList().ForEach(m =>
                        {
                            endCodes.Add(Convert.ToInt32(m, 16));
                        });
                        scannerconfig.EndCode = endCodes.ToArray();
                        scannerconfig.endCodeAddr = -1;
                        scannerconfig.endCodeLenAddr = -1;
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(tbxEndCodeAddr.Text))
                        {
                            MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请输入正确的结束码寄存器地址！"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            DialogResult = DialogResult.None;
                            return;
                        }
                        scannerconfig.EndCode = new int[0];
                        scannerconfig.endCodeAddr = int.Parse(tbxEndCodeAddr.Text);
                        scannerconfig.endCodeLenAddr = -1;
                    }
                }
                else
                {
                    // With no end code, the bytes and both addresses are cleared.
                    scannerconfig.EndCode = new int[0];
                    scannerconfig.endCodeAddr = -1;
                    scannerconfig.endCodeLenAddr = -1;
                }
            }
            else
            {
                // Turning the scanner off replaces the config with null, and that null is what
                // gets passed on below.
                scannerconfig = null;
            }

            // This one call hands the result on, whether filled or null.
            ProjectControl.Instance.ProjectScannerControl.SetScannerConfig(scannerconfig);
        }

        // 绑定扫码枪事件
        void ScannerBindingEvent()
        {
            // Each call adds another subscription, so this should run once per form or every
            // handler will fire several times.
            cmbScannerConnectType.SelectedIndexChanged += new EventHandler(CmbScannerConnectType_SelectedIndexChanged);
            cmbScannerPort.SelectedIndexChanged += new EventHandler(CmbScannerPort_SelectedIndexChanged);
            chkScannerUsed.CheckedChanged += new EventHandler(ChkScannerUsed_CheckChanged);
            // The data bit and stop bit combos draw their items through DrawItems.
            cmbScannerDataBit.DrawItem += (sender, e) => { DrawItems(sender, e); };
            cmbScannerStopBit.DrawItem += (sender, e) => { DrawItems(sender, e); };

            // Address boxes accept only digit keys and reset out-of-range values; the interval box
            // uses its own range check.
            tbxStorageAddr.KeyPress += new KeyPressEventHandler(TextBox_KeyPress);
            tbxStorageAddr.TextChanged += new EventHandler(TbxScannerDataVarLimit_TextChanged);
            tbxStatusAddr.KeyPress += new KeyPressEventHandler(TextBox_KeyPress);
            tbxStatusAddr.TextChanged += new EventHandler(TbxScannerDataVarLimit_TextChanged);
            tbxRunControlAddr.KeyPress += new KeyPressEventHandler(TextBox_KeyPress);
            tbxRunControlAddr.TextChanged += new EventHandler(TbxScannerDataVarLimit_TextChanged);
            tbxScannerInterval.KeyPress += new KeyPressEventHandler(TextBox_KeyPress);
            tbxScannerInterval.TextChanged += new EventHandler(TbxScannerInterval_TextChanged);
            tbxReciveLengthAddr.KeyPress += new KeyPressEventHandler(TextBox_KeyPress);
            tbxReciveLengthAddr.TextChanged += new EventHandler(TbxScannerDataVarLimit_TextChanged);
            tbxStartCodeAddr.KeyPress += new KeyPressEventHandler(TextBox_KeyPress);
            tbxStartCodeAddr.TextChanged += new EventHandler(TbxScannerDataVarLimit_TextChanged);
            tbxStartCodeLenAddr.KeyPress += new KeyPressEventHandler(TextBox_KeyPress);
            tbxStartCodeLenAddr.TextChanged += new EventHandler(TbxScannerDataVarLimit_TextChanged);
            tbxEndCodeAddr.KeyPress += new KeyPressEventHandler(TextBox_KeyPress);
            tbxEndCodeAddr.TextChanged += new EventHandler(TbxScannerDataVarLimit_TextChanged);
            tbxEndCodeLenAddr.KeyPress += new KeyPressEventHandler(TextBox_KeyPress);
            tbxEndCodeLenAddr.TextChanged += new EventHandler(TbxScannerDataVarLimit_TextChanged);

            // Code boxes accept hex input and are reformatted into space-separated byte pairs as
            // the user types.
            tbxStartCode.KeyPress += new KeyPressEventHandler(TextBoxHex_KeyPress);
            tbxStartCode.TextChanged += new EventHandler(TextBoxHex_TextChanged);
            tbxEndCode.KeyPress += new KeyPressEventHandler(TextBoxHex_KeyPress);
            tbxEndCode.TextChanged += new EventHandler(TextBoxHex_TextChanged);
            // Toggles between a fixed read length and a length register.
            chkReadLenVar.CheckedChanged += new EventHandler(ChkReadLenVar_CheckChanged);
            rdoSelfStartCode.CheckedChanged += new EventHandler(StartCodeRelativeRdos_CheckChanged);
            rdoStartCodeVar.CheckedChanged += new EventHandler(StartCodeRelativeRdos_CheckChanged);
            rdoSelfEndCode.CheckedChanged += new EventHandler(EndCodeRelativeRdos_CheckChanged);
            rdoEndCodeVar.CheckedChanged += new EventHandler(EndCodeRelativeRdos_CheckChanged);

            // Clicking the status label pops up the register names derived from the status
            // address.
            lblStatusDesc.MouseClick += new MouseEventHandler(LblStatusDesc_MouseClick);
        }

        /// <summary>
        /// Only records that the baud selection changed, by setting scannerBaudChanged.
        /// </summary>
        void CmbScannerBaud_SelectedIndexChanged(object sender, EventArgs e)
        {
            scannerBaudChanged = true;
        }

        // 扫码枪周期文本框范围提示
        void TbxScannerInterval_TextChanged(object sender, EventArgs e)
        {
            // Text that is not a number, such as an empty box, passes without a message and
            // becomes the new fallback; a number outside 1 to 65535, e.g. 0 or 70000, shows a
            // message and restores the previous text.
            int value;
            if (int.TryParse(tbxScannerInterval.Text, out value) && (value < 1 || value > 65535))
            {
                MessageBox.Show($"{LanguageHelper.Ins.GetValueFromText("输入地址格式错误")}\r\n{LanguageHelper.Ins.GetValueFromText("时间间隔范围")}: [{1} - {65535}]", LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                tbxScannerInterval.Text = preScannerInterval;
            }
            else
            {
                preScannerInterval = tbxScannerInterval.Text;
            }
        }

        // 扫码枪变量地址文本框范围提示
        void TbxScannerDataVarLimit_TextChanged(object sender, EventArgs e)
        {
            int value;
            // Shared by every address box: a number outside 0 to 10000, e.g. 12000, shows a
            // message and the box is reset to "0", which then passes this check when the handler
            // runs again.
            if (int.TryParse((sender as TextBox).Text, out value) && (value < 0 || value > 10000))
            {
                MessageBox.Show($"{LanguageHelper.Ins.GetValueFromText("输入地址格式错误")}\r\n{LanguageHelper.Ins.GetValueFromText("时间间隔范围")}: [{1} - {10000}]", LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                (sender as TextBox).Text = "0";
            }
        }

        // 扫码枪状态字提示
        void LblStatusDesc_MouseClick(object sender, MouseEventArgs e)
        {
            // Nothing is shown if the status address box is empty or not a number.
            int addr;
            if (!int.TryParse(tbxStatusAddr.Text, out addr))
                return;
            // Five consecutive PSW register names start at the status address, e.g. 100 gives
            // PSW100 to PSW104.
            string[] str = new string[]
            {
                  $"PSW{addr}",
                  $"PSW{addr + 1}",
                  $"PSW{addr + 2}",
                  $"PSW{addr + 3}",
                  $"PSW{addr + 4}",
            };
            // The tips form is shown modally and disposed once it closes.
            using (ScannerTipsForm frm = new ScannerTipsForm(str))
            {
                // Placed at the label's top-right corner, converted from this form's client
                // coordinates to screen coordinates.
                System.Drawing.Point loc = new System.Drawing.Point(lblStatusDesc.Right, lblStatusDesc.Top);
                frm.Location = this.PointToScreen(loc);
                frm.ShowDialog();
            }
        }

        void ChkScannerUsed_CheckChanged(object sender, EventArgs e)
        {
            // Hides both groups when the scanner is off, so their contents stay but are not shown.
            grpScannerConnection.Visible = grpScannerParam.Visible = chkScannerUsed.Checked;
        }

        void CmbScannerConnectType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 shows only the serial fields and index 1 shows only the input encoding; any
            // other index hides both.
            lblScannerPort.Visible = cmbScannerConnectType.SelectedIndex == 0;
            cmbScannerPort.Visible = cmbScannerConnectType.SelectedIndex == 0;
            lblScannerBaud.Visible = cmbScannerConnectType.SelectedIndex == 0;
            cmbScannerBaud.Visible = cmbScannerConnectType.SelectedIndex == 0;
            lblScannerParityBit.Visible = cmbScannerConnectType.SelectedIndex == 0;
            cmbScannerParityBit.Visible = cmbScannerConnectType.SelectedIndex == 0;
            lblScannerDataBit.Visible = cmbScannerConnectType.SelectedIndex == 0;
            cmbScannerDataBit.Visible = cmbScannerConnectType.SelectedIndex == 0;
            lblScannerStopBit.Visible = cmbScannerConnectType.SelectedIndex == 0;
            cmbScannerStopBit.Visible = cmbScannerConnectType.SelectedIndex == 0;
            lblInEncode.Visible = cmbScannerConnectType.SelectedIndex == 1;
            cmbInEncode.Visible = cmbScannerConnectType.SelectedIndex == 1;

            // Every type change reloads the saved UART values into the serial combos, so unsaved
            // edits to them are replaced.
            cmbScannerBaud.Text = scannerconfig.UartParam.Baud.ToString();
            cmbScannerParityBit.SelectedIndex = scannerconfig.UartParam.Parity;
            cmbScannerDataBit.Text = scannerconfig.UartParam.DataBits.ToString();
            cmbScannerStopBit.Text = scannerconfig.UartParam.StopBits.ToString();
        }

        void CmbScannerPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A port change also reloads the saved UART values, so the serial settings are not
            // kept per port.
            cmbScannerBaud.Text = scannerconfig.UartParam.Baud.ToString();
            cmbScannerParityBit.SelectedIndex = scannerconfig.UartParam.Parity;
            cmbScannerDataBit.Text = scannerconfig.UartParam.DataBits.ToString();
            cmbScannerStopBit.Text = scannerconfig.UartParam.StopBits.ToString();
        }

        void ChkReadLenVar_CheckChanged(object sender, EventArgs e)
        {
            // Exactly one of the two length inputs is enabled at a time.
            numReadLen.Enabled = !chkReadLenVar.Checked;
            tbxReciveLengthAddr.Enabled = chkReadLenVar.Checked;
        }

        void StartCodeRelativeRdos_CheckChanged(object sneder, EventArgs e)
        {
            // When neither the fixed nor the register radio is checked, all start-code boxes are
            // disabled.
            tbxStartCode.Enabled = rdoSelfStartCode.Checked;
            tbxStartCodeAddr.Enabled = tbxStartCodeLenAddr.Enabled = rdoStartCodeVar.Checked;
        }

        void EndCodeRelativeRdos_CheckChanged(object sneder, EventArgs e)
        {
            // When neither the fixed nor the register radio is checked, all end-code boxes are
            // disabled.
            tbxEndCode.Enabled = rdoSelfEndCode.Checked;
            tbxEndCodeAddr.Enabled = tbxEndCodeLenAddr.Enabled = rdoEndCodeVar.Checked;
        }

        void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Blocks every key that is not a number character or Backspace.
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }

        void TextBoxHex_KeyPress(object sender, KeyPressEventArgs e)
        {
           // Hex digits, space, Backspace and character code 16 pass through; every other key is
           // blocked.
           if((e.KeyChar >= 'a' && e.KeyChar <= 'f') || (e.KeyChar >= 'A' && e.KeyChar <= 'F') || (e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == ' ' || e.KeyChar == '\b' || e.KeyChar == 16)
            {
                // Lowercase a to f are turned to uppercase so the stored text stays uppercase.
                if (e.KeyChar >= 'a' && e.KeyChar <= 'f')
                    e.KeyChar = Convert.ToChar(e.KeyChar.ToString().ToUpper());
                e.Handled = false;
                
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Rebuilds the text by removing all spaces and putting one after each pair except at the
        /// end, e.g. "ABCDE" becomes "AB CD E".
        /// </summary>
        void TextBoxHex_TextChanged(object sender, EventArgs e)
        {
            TextBox tbx = (TextBox)sender;
            StringBuilder stringBuilder = new StringBuilder();
            // The caret is kept in step with the rebuild: it moves forward once per space inserted
            // and back once per space in the old text. E.g. old "ABC" with the caret at 3 gives
            // "AB C" with the caret at 4 - 1 + 1 = 4.
            int position = tbx.SelectionStart;
            char c = ' ';
            string validString = tbx.Text.Replace(c.ToString(), "");
            for (int iChar = 1; iChar <= validString.Length; iChar++)
            {
                stringBuilder.Append(validString[iChar - 1]);
                if (iChar != 0 && iChar % 2 == 0)
                {
                    if (iChar != validString.Length)
                    {
                        stringBuilder.Append(c);
                        position++;
                    }
                }

            }
            position = position - tbx.Text.Split(c).Length + 1;
            tbx.Text = stringBuilder.ToString();
            // A caret position below zero is clamped to the start.
            tbx.SelectionStart = position < 0 ? 0 : position;
            if (tbx.Name == "tbxStartCode")
            {
                // Any formatted text longer than 11 characters ("AA BB CC DD") is rolled back to
                // the last accepted value. So this box keeps at most four bytes.
                if (tbx.Text.Length > 11)
                    tbx.Text = preScannerStartCode;
                else
                    preScannerStartCode = tbx.Text;
            }
            // The end-code box keeps the same four-byte limit, rolling back to preScannerEndCode
            // when the text grows past 11 characters.
            if (tbx.Name == "tbxEndCode")
            {
                if (tbx.Text.Length > 11)
                    tbx.Text = preScannerEndCode;
                else
                    preScannerEndCode = tbx.Text;
            }
        }
    }

}
