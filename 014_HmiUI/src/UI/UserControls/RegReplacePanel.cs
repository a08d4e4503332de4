/*
 * Lets the user pick a device and then either one of its registers or a user or system label, and
 * turns that choice into a DataVarInfo. InitialPanel stores regType and binds the device list. A
 * device change then fills cmbReg, and a change in cmbReg sets up the address box, the bit-index
 * spinner, the offset box and the format text. GetVarInfo reads the finished state of these
 * controls. The two label checkboxes switch cmbReg between register entries and label entries, and
 * they turn off manual address entry while a label is used.
 */
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Modules;
using Hmi.Project.Modules.FormDisplayUnit;
using Hmi.Project.Var;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Enums = Hmi.Project.Enums;

namespace Hmi.UI.UI.UserControls
{
    /// <summary>
    /// 寄存器地址选择panel
    /// </summary>
    public partial class RegReplacePanel : UserControl
    {
        /// <summary>
        /// True when offset mode is on; GetVarInfo then stores the signed number from txtOffset as
        /// Addr instead of the absolute address from regAddr.
        /// </summary>
        public bool Offset => chkOffset.Checked;

        /// <summary>
        /// 寄存器类型
        /// </summary>
        private int regType = 0;

        /// <summary>
        /// 构建实例
        /// </summary>
        public RegReplacePanel()
        {
            this.InitializeComponent();
            // The handlers are attached only after InitializeComponent has built the controls.
            // Both label checkboxes share one handler, because either one changes what cmbReg
            // lists.
            this.cmbDevice.SelectedValueChanged += CmbDevice_SelectedValueChanged;
            this.cmbReg.SelectedValueChanged += CmbReg_SelectedValueChanged;
            this.chkUsrLabel.CheckedChanged += ChkLabelUsed_CheckedChanged;
            this.chkSysLabel.CheckedChanged += ChkLabelUsed_CheckedChanged;
            this.chkOffset.CheckedChanged += ChkOffset_CheckedChanged;
        }

        /// <summary>
        /// 初始化实例
        /// </summary>
        /// <param name="regType"></param>
        public void InitialPanel(int regType)
        {
            // regType has to be stored before any binding, because the device and register
            // handlers that run from it filter by this value.
            this.regType = regType;
            // On the first call the device list is bound and its handlers run from there. On later
            // calls the list is kept and only the device handler runs again, so cmbReg is filtered
            // again for the new regType.
            if (this.cmbDevice.DataSource == null)
            {
                this.cmbDevice.DataSource = ProjectControl.Instance.ProjectDeviceControl.GetAllPrjPointDevices();
                this.cmbDevice.DisplayMember = "DevNameCE";
            }
            else
            {
                this.CmbDevice_SelectedValueChanged(this.cmbDevice, EventArgs.Empty);
            }
        }
        /// <summary>
        /// 获取变量信息
        /// </summary>
        /// <returns></returns>
        public DataVarInfo GetVarInfo()
        {
            // If cmbReg holds neither a register nor a label, an empty DataVarInfo is returned.
            DataVarInfo res = new DataVarInfo();
            // cmbReg holds OuterDeviceRegInfo items in register mode and DataVarLabel items in
            // label mode, so the type test picks the branch.
            var adr = cmbReg.SelectedItem as OuterDeviceRegInfo;
            if (adr != null)
            {
                var dev = cmbDevice.SelectedItem as PrjDev;
                res.DevId = (short)dev.ID;
                res.StaNo = dev.StaNo;
                res.RegType = (short)adr.Rid;
                // In address mode, regAddr gives Addr. On a bit panel with a non-Bit register, the
                // bit index goes into Addr2. For example, regType 0 with a Word register, address
                // 100 and bit 3 gives Addr 100 and Addr2 3.
                if (!this.chkOffset.Checked)
                {
                    res.Addr = (int)this.regAddr.Address;
                    if (regType == 0 && adr.DataType != "Bit")
                        res.Addr2 = (int)this.nudOffset.Value;
                }
                else
                {
                    // In offset mode, Addr holds the signed offset, whose range was set to
                    // ±MaxAddress in the register handler.
                    res.Addr = (int)this.txtOffset.Number;
                }
            }
            else
            {
                var label = cmbReg.SelectedItem as DataVarLabel;
                if(label != null)
                {
                    // In label mode, res becomes the label's DataVar, and the label name and its
                    // kind are written onto that object.
                    res = label.DataVar;
                    res.UsedLabelName = label.LabelName;
                    res.UsedLabelType = this.chkSysLabel.Checked ? LabelUsedType.UsedSystemLabel : LabelUsedType.UsedUserLabel;
                }
            }
            return res;
        }

        /// <summary>
        /// 联动逻辑:设备与寄存器地址类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbDevice_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.cmbDevice.SelectedItem == null) return;
            var device = this.cmbDevice.SelectedItem as PrjDev;
            if (device == null) return;
            this.txtStation.Text = device.StaNo.ToString();
            // This keeps only the device's user labels that fit regType: Bit for 0, and any type
            // above Bit for 1. It is computed in every mode because the last line uses it to
            // enable chkUsrLabel.
            var userLabels = ProjectControl.Instance.ProjectPortVarControl.GetUserLabelById(device.ID).FindAll(t => (this.regType == 0 && t.DataVar.DataType == (int)Enums.VarDataTypes.Bit) || (this.regType == 1 && t.DataVar.DataType > (int)Enums.VarDataTypes.Bit));
            // If user-label mode is on but the new device has no matching labels, the box is
            // unchecked. That raises the checkbox handler, which binds registers in its place.
            if (this.chkUsrLabel.Checked)
            {
                if (userLabels.Count == 0)
                {
                    this.chkUsrLabel.Checked = false;
                }
                else
                {
                    this.cmbReg.DataSource = userLabels;
                    this.cmbReg.DisplayMember = "LabelName";
                }
            }
            else if (this.chkSysLabel.Checked)
            {
                // System labels are offered only for device ID 0. For any other device the box is
                // unchecked, and its handler falls back to registers.
                if (device.ID != 0)
                {
                    this.chkSysLabel.Checked = false;
                }
                else
                {
                    var sysLabels = ProjectControl.Instance.ProjectPortVarControl.GetAllSystemLabel();
                    if (this.regType == 0)
                    {
                        sysLabels = sysLabels.FindAll(t => t.DataVar.DataType == (int)Enums.VarDataTypes.Bit);
                    }
                    else if (this.regType == 1)
                    {
                        sysLabels = sysLabels.FindAll(t => t.DataVar.DataType > (int)Enums.VarDataTypes.Bit);
                    }
                    this.cmbReg.DataSource = sysLabels;
                    this.cmbReg.DisplayMember = "LabelName";
                }
            }
            else
            {
                // Register mode. regType 0 keeps registers whose SupportedTypes include Bit;
                // regType 1 keeps those that include Word, DWord, DDWord or Bit.
                var devReg = ProjectControl.Instance.ProjectDeviceControl.GetRegs((short)device.ID);
                if (this.regType == 0)
                {
                    devReg = devReg.FindAll(t => ((Enums.VarDataTypes)t.SupportedTypes).HasFlag(Enums.VarDataTypes.Bit));
                }
                else if (this.regType == 1)
                {
                    devReg = devReg.FindAll(t => ((Enums.VarDataTypes)t.SupportedTypes).HasFlag(Enums.VarDataTypes.Word) || ((Enums.VarDataTypes)t.SupportedTypes).HasFlag(Enums.VarDataTypes.DWord) || ((Enums.VarDataTypes)t.SupportedTypes).HasFlag(Enums.VarDataTypes.DDWord) || ((Enums.VarDataTypes)t.SupportedTypes).HasFlag(Enums.VarDataTypes.Bit));
                }
                // Binding selects an item and raises the register handler. After that, the first
                // register whose DataType is "Bit" (regType 0) or "Word" (regType 1) is selected
                // when one exists; otherwise the selection from binding stays.
                this.cmbReg.DataSource = devReg;
                this.cmbReg.DisplayMember = "RegName";
                int index = devReg.FindIndex(t =>
                (this.regType == 0 && t.DataType == "Bit")
                ||
                (this.regType == 1 && t.DataType == "Word"));
                if (index >= 0 && index < devReg.Count)
                {
                    this.cmbReg.SelectedIndex = index;
                }
            }
            // The checkbox enable states are set after binding, so they always match the device
            // just chosen.
            this.chkSysLabel.Enabled = device.ID == 0;
            this.chkUsrLabel.Enabled = userLabels != null && userLabels.Count > 0;
        }

        /// <summary>
        /// 联动逻辑:寄存器变更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbReg_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.cmbReg.SelectedItem == null) return;
            if (!(this.chkUsrLabel.Checked || this.chkSysLabel.Checked))
            {
                var reg = this.cmbReg.SelectedItem as OuterDeviceRegInfo;
                if (reg == null) return;
                // A bit panel on a non-Bit register needs a bit index, and its range follows the
                // register width: Byte 8, Word 16, DWord 32, anything else 64. A DWord register,
                // for example, lets nudOffset go up to 32.
                if (this.regType == 0 && reg.DataType != "Bit")
                {
                    this.nudOffset.Maximum = reg.DataType == "Byte" ? 8 : reg.DataType == "Word" ? 16 : reg.DataType == "DWord" ? 32 : 64;
                    this.nudOffset.Enabled = true;
                }
                else
                {
                    this.nudOffset.Enabled = false;
                }
                // byteFactor stays 1 on bit panels. On word panels it is the integer value of the
                // enum member named by DataType, and it falls back to DWord's value when the name
                // does not parse or is Bit.
                var byteFactor = 1;
                if (this.regType == 1)
                {
                    Enums.VarDataTypes dataType;
                    if (Enum.TryParse(reg.DataType, out dataType) && dataType != Enums.VarDataTypes.Bit)
                    {
                        byteFactor = (int)dataType;
                    }
                    else
                        byteFactor = (int)Enums.VarDataTypes.DWord;
                }
                var dev = this.cmbDevice.SelectedItem as PrjDev;
                // This call has to come before the next two lines, which read MaxAddrShown and
                // MaxAddress from regAddr.
                this.regAddr.InitRegAndType(reg, byteFactor, 1, dev);

                this.lblFormat.Text = string.Format("{0} : {1}[范围 : {2} - {3}]", LanguageHelper.Ins.GetValueFromText("格式(范围)"), reg.Format, reg.MinAddr, this.regAddr.MaxAddrShown);
                // The offset range is symmetric around zero: a MaxAddress of 4095 allows offsets
                // from -4095 to 4095.
                this.txtOffset.SetMaxAndMin(this.regAddr.MaxAddress, this.regAddr.MaxAddress * -1);
            }
            else
            {
                // Label mode. The address fields are locked, and regAddr is still set up from the
                // label's own device register and data type.
                var varInfo = this.cmbReg.SelectedItem as DataVarLabel;
                if (varInfo == null) return;
                this.regAddr.Enabled = false;
                this.nudOffset.Enabled = false;
                var reg = ProjectControl.Instance.ProjectDeviceControl.GetReg(varInfo.DataVar.DevId, varInfo.DataVar.RegType);
                var dev = this.cmbDevice.SelectedItem as PrjDev;
                this.regAddr.InitRegAndType(reg, varInfo.DataVar.DataType, 1, dev);
                StringBuilder sb = new StringBuilder();
                // In label mode, lblFormat shows the label kind and name instead of the address
                // format.
                if (this.chkUsrLabel.Checked)
                {
                    sb.AppendFormat("{0} : {1}", LanguageHelper.Ins.GetValueFromText("使用自定义标签"), varInfo.LabelName);
                }
                else if (this.chkSysLabel.Checked)
                {
                    sb.AppendFormat("{0} : {1}", LanguageHelper.Ins.GetValueFromText("使用系统标签"), varInfo.LabelName);
                }
                this.lblFormat.Text = sb.ToString();
            }
        }

        /// <summary>
        /// Keeps the two label checkboxes exclusive by unchecking the other one, which raises this
        /// handler again. It then binds cmbReg to user labels, system labels or device registers
        /// and turns address entry on or off to match. The user-label branch is tested first.
        /// </summary>
        private void ChkLabelUsed_CheckedChanged(object sender, EventArgs e)
        {
            var dev = this.cmbDevice.SelectedItem as PrjDev;
            if (this.chkUsrLabel.Checked)
            {
                if (chkSysLabel.Checked) chkSysLabel.Checked = false;
                // These are the user labels owned by the selected device, filtered by the same
                // regType rule that the device handler uses.
                var userLabels = ProjectControl.Instance.ProjectPortVarControl.GetAllUserLabel().FindAll(t => t.DataVar.DevId == dev.ID && ((this.regType == 0 && t.DataVar.DataType == (int)Enums.VarDataTypes.Bit) || (this.regType == 1 && t.DataVar.DataType > (int)Enums.VarDataTypes.Bit)));
                this.cmbReg.DataSource = userLabels;
                this.cmbReg.DisplayMember = "LabelName";
            }
            else if (this.chkSysLabel.Checked)
            {
                if (chkUsrLabel.Checked) chkUsrLabel.Checked = false;
                var sysLabels = ProjectControl.Instance.ProjectPortVarControl.GetAllSystemLabel().FindAll(t => t.DataVar.DevId == dev.ID && ((this.regType == 0 && t.DataVar.DataType == (int)Enums.VarDataTypes.Bit) || (this.regType == 1 && t.DataVar.DataType > (int)Enums.VarDataTypes.Bit)));
                this.cmbReg.DataSource = sysLabels;
                this.cmbReg.DisplayMember = "LabelName";
            }
            else if (!(this.chkUsrLabel.Checked || this.chkSysLabel.Checked))
            {
                // With neither box checked, cmbReg goes back to the device's registers, filtered
                // as in the device handler but with no preselection.
                var devReg = ProjectControl.Instance.ProjectDeviceControl.GetRegs((short)dev.ID);
                if (this.regType == 0)
                {
                    devReg = devReg.FindAll(t => ((Enums.VarDataTypes)t.SupportedTypes).HasFlag(Enums.VarDataTypes.Bit));
                }
                else if (this.regType == 1)
                {
                    devReg = devReg.FindAll(t => ((Enums.VarDataTypes)t.SupportedTypes).HasFlag(Enums.VarDataTypes.Word) || ((Enums.VarDataTypes)t.SupportedTypes).HasFlag(Enums.VarDataTypes.DWord) || ((Enums.VarDataTypes)t.SupportedTypes).HasFlag(Enums.VarDataTypes.DDWord) || ((Enums.VarDataTypes)t.SupportedTypes).HasFlag(Enums.VarDataTypes.Bit));
                }
                this.cmbReg.DataSource = devReg;
                this.cmbReg.DisplayMember = "RegName";
            }
            // The address, bit-index, offset-mode and offset controls are usable only in register
            // mode.
            this.regAddr.Enabled = !(this.chkUsrLabel.Checked || this.chkSysLabel.Checked);
            this.nudOffset.Enabled = !(this.chkUsrLabel.Checked || this.chkSysLabel.Checked);
            this.chkOffset.Enabled = !(this.chkUsrLabel.Checked || this.chkSysLabel.Checked);
            this.txtOffset.Enabled = !(this.chkUsrLabel.Checked || this.chkSysLabel.Checked);
        }

        private void ChkOffset_CheckedChanged(object sender, EventArgs e)
        {
            // Offset mode changes the row caption, shows txtOffset in place of regAddr, and
            // disables the bit index, which GetVarInfo ignores in that mode.
            this.label7.Text = this.chkOffset.Checked ? LanguageHelper.Ins.GetValueFromText("偏      移") : LanguageHelper.Ins.GetValueFromText("地      址");

            this.nudOffset.Enabled = !this.chkOffset.Checked;
            this.txtOffset.Visible = this.chkOffset.Checked;
            this.regAddr.Visible = !this.chkOffset.Checked;

            if (this.chkOffset.Checked)
            {
                // The two boxes swap cells, so the visible one sits in column 1 beside the caption
                // and the hidden one moves to column 5.
                this.tlpBase.SetCellPosition(this.regAddr, new TableLayoutPanelCellPosition(5, 2));
                this.tlpBase.SetCellPosition(this.txtOffset, new TableLayoutPanelCellPosition(1, 2));
            }
            else
            {
                this.tlpBase.SetCellPosition(this.regAddr, new TableLayoutPanelCellPosition(1, 2));
                this.tlpBase.SetCellPosition(this.txtOffset, new TableLayoutPanelCellPosition(5, 2));
            }
        }
    }
}
