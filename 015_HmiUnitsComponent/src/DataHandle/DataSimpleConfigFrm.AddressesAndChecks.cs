/*
 * Keeps the continuous-address channels of the simple data form in step with the start address
 * chosen in gapReadAddr, and guards the channel grid and the OK step. UpdataRegAddr and
 * ReUpdataChannel both read that address and branch on whether it names a CodeSys label, a user
 * label or a device register. They either copy label data into each continuous channel or lay the
 * channels out as consecutive register addresses, writing both VarInfo.Addr and the shown Addr
 * text. The read-only helpers assume the grid rows line up one for one with the filtered channel
 * list. Name edits are made unique, and OkClickCondition with CheckAbnormalInputs keeps the dialog
 * open on bad input.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Modules.FormDisplayUnit;
using Hmi.Project.Units.Data;
using Hmi.Project.Var;
using Hmi.UI.Forms;

namespace Hmi.Units.Component.DataHandle
{
    /// <summary>
    /// 简单数据处理 配置窗体
    /// </summary>
    public partial class DataSimpleConfigFrm : HMIBaseForm
    {
        /// <summary>
        /// 更新采集地址
        /// </summary>
        private void UpdataRegAddr()
        {
            // Only continuous-address mode chains channels from the start address; with the box
            // clear every channel keeps its own address.
            if (chkContinueAddr.Checked == false)
                return;

            // With the box checked this keeps the IsContinue channels; assigning through list
            // elements below compiles only for reference types, so the edits reach the unit's own
            // channel objects.
            List<SimpleChannel> ContAddrChanel = dataSimpleUnit.ChannelSetLst.ToList().FindAll(t => t.IsContinue == chkContinueAddr.Checked);
            // The register branch reads ContAddrChanel[0], so an empty list must stop here.
            if (ContAddrChanel.Count == 0)
                return;
            DataVarInfo setRegInfo = gapReadAddr.GetAddrInfo();

            // CodeSys label: channel i takes the label i places after the chosen one under the
            // same parent node, so the channels follow the label tree from the start label.
            if (setRegInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel)
            {
               
                for (int i = 0; i < ContAddrChanel.Count; i++)
                {
                    CodeSysVarLabel codesysvarlabel = ProjectControl.Instance.ProjectPortVarControl.GetCodeSysByNode(setRegInfo.UsedLabelName,
                  setRegInfo.DevId);

                    // A null at any step (node not found, no parent, no label at offset i) leaves
                    // this channel's VarInfo untouched.
                    DataVarLabel daVarLabel = codesysvarlabel?.ParentNode?.GetNextLabel(codesysvarlabel?.NodeName, i)?.VarInfo;
                    if (daVarLabel != null)
                    {
                        ContAddrChanel[i].VarInfo.UsedLabelType = daVarLabel.DataVar.UsedLabelType;
                        ContAddrChanel[i].VarInfo.UsedLabelName = daVarLabel.DataVar.UsedLabelName;
                        ContAddrChanel[i].VarInfo.Count = daVarLabel.DataVar.Count;
                        ContAddrChanel[i].VarInfo.CodesysCount = daVarLabel.DataVar.CodesysCount;
                        ContAddrChanel[i].VarInfo.Addr = daVarLabel.DataVar.Addr;
                        ContAddrChanel[i].VarInfo.CodeSysType = daVarLabel.DataVar.CodeSysType;
                        /**设备\数据库\站号\数据类型\格式************/
                        ContAddrChanel[i].VarInfo.DBId = daVarLabel.DataVar.DBId;

                        ContAddrChanel[i].VarInfo.DevId = daVarLabel.DataVar.DevId;
                        ContAddrChanel[i].VarInfo.StaNo = daVarLabel.DataVar.StaNo;
                        // Any type value above String is stored as String; smaller values are
                        // copied from the label.
                        ContAddrChanel[i].VarInfo.DataType = daVarLabel.DataVar.DataType > (short)VarDataTypes.String ? (short)VarDataTypes.String : daVarLabel.DataVar.DataType;

                        ContAddrChanel[i].VarInfo.DataFmt = daVarLabel.DataVar.DataFmt;

                
                    }
                    // Runs whether or not a label was found, so a channel with no label gets an
                    // empty shown address.
                    ContAddrChanel[i].Addr = daVarLabel?.DataVar?.UsedLabelName??"";
                }

            }

            else if (setRegInfo.UsedLabelType == LabelUsedType.UsedUserLabel)//共享数据变量
            {
                // User label: every continuous channel is pointed at the same shared variable, not
                // at successive ones.
                for (int i = 0; i < ContAddrChanel.Count; i++)
                {
                    DataVarLabel load= ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(setRegInfo.UsedLabelName);
                    DataVarLabel daVarLabel = load;
                    if (daVarLabel != null)
                    {
                        ContAddrChanel[i].VarInfo.UsedLabelType = daVarLabel.DataVar.UsedLabelType;
                        ContAddrChanel[i].VarInfo.UsedLabelName = daVarLabel.DataVar.UsedLabelName;
                        ContAddrChanel[i].VarInfo.Count = daVarLabel.DataVar.Count;
                        ContAddrChanel[i].VarInfo.CodesysCount = daVarLabel.DataVar.CodesysCount;
                        ContAddrChanel[i].VarInfo.Addr = daVarLabel.DataVar.Addr;
                        ContAddrChanel[i].VarInfo.CodeSysType = daVarLabel.DataVar.CodeSysType;
                        /**设备\数据库\站号\数据类型\格式************/
                        ContAddrChanel[i].VarInfo.DBId = daVarLabel.DataVar.DBId;

                        ContAddrChanel[i].VarInfo.DevId = daVarLabel.DataVar.DevId;
                        ContAddrChanel[i].VarInfo.StaNo = daVarLabel.DataVar.StaNo;
                        // Unlike the CodeSys branch, a type not above String comes from the chosen
                        // address setRegInfo rather than from the label.
                        ContAddrChanel[i].VarInfo.DataType = daVarLabel.DataVar.DataType > (short)VarDataTypes.String ? (short)VarDataTypes.String : setRegInfo.DataType;

                        ContAddrChanel[i].VarInfo.DataFmt = daVarLabel.DataVar.DataFmt;

                        ContAddrChanel[i].VarInfo.LHBytes = daVarLabel.DataVar.LHBytes;
                        ContAddrChanel[i].VarInfo.OriDataType = daVarLabel.DataVar.OriDataType;

                    }
                    // As in the CodeSys branch, a missing label leaves the shown address empty.
                    ContAddrChanel[i].Addr = daVarLabel?.DataVar?.UsedLabelName ?? "";
                }
            }


            else
            {
                // Device register: the register's limits come from its database id and register
                // type.
                OuterDeviceRegInfo rinfo = ProjectControl.Instance.ProjectPortVarControl.GetOutReginfo(setRegInfo.DBId, setRegInfo.RegType);
                int currentodd = setRegInfo.Addr;
                // Shift that moves the first channel onto the new start. Example: first channel at
                // 100, new start 120 gives 20, so a channel at 104 moves to 124.
                int addr1 = currentodd - ContAddrChanel[0].VarInfo.Addr;
                string regname = ProjectControl.Instance.ProjectDeviceControl.GetRegName(gapReadAddr.GetAddrInfo());
                for (int i = 0; i < ContAddrChanel.Count; i++)
                {
                    // Addresses past the register maximum are pinned to it, so several channels
                    // can end up on the same last address.
                    if (ContAddrChanel[i].VarInfo.Addr + addr1 > rinfo.GetAddrMax())
                    {
                        ContAddrChanel[i].VarInfo.Addr = System.Convert.ToInt32(rinfo.GetAddrMax());
                    }
                    else
                    {
                        ContAddrChanel[i].VarInfo.Addr = ContAddrChanel[i].VarInfo.Addr + addr1;
                    }
                    // Shown address is the register name followed by the number.
                    ContAddrChanel[i].Addr = regname + ContAddrChanel[i].VarInfo.Addr.ToString();

                }

            }

        }

        /// <summary>
        /// 重刷地址栏
        /// </summary>
        private void ReUpdataChannel()
        {
            DataVarInfo setRegInfo = gapReadAddr.GetAddrInfo();
            List<SimpleChannel> selectedCal = dataSimpleUnit.ChannelSetLst.ToList();
            // Unlike UpdataRegAddr, this keeps IsContinue channels without checking the box; the
            // register branch checks it below.
            List<SimpleChannel> ContAddrChanel = selectedCal.FindAll(t => t.IsContinue);

            ///连续采集地址打勾后 要先清空数据表格 再重绑数据源 最后重绘滚动条
            SimpleChanelSetdgv.DataSource = null;
            if (setRegInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel)//标签变量
            {
                // Orders by CodesysCount, then by Addr. The comparer never returns 0, so equal
                // addresses keep no defined order.
                ContAddrChanel.Sort(
                (x, y) =>
                x.VarInfo.CodesysCount > y.VarInfo.CodesysCount ? 1 :
                x.VarInfo.CodesysCount < y.VarInfo.CodesysCount ? -1 :
                x.VarInfo.Addr >= y.VarInfo.Addr ? 1 : -1
                );
                for (int i = 0; i < ContAddrChanel.Count; i++)
                {


                    // Every lookup is keyed on the first channel after sorting. The loop writes
                    // only Addr fields, so that label name stays fixed and channel i gets the
                    // label i places after it.
                    CodeSysVarLabel codesysvarlabel = ProjectControl.Instance.ProjectPortVarControl.GetCodeSysByNode(ContAddrChanel[0].VarInfo.UsedLabelName,
                    ContAddrChanel[0].VarInfo.DevId);

                    DataVarLabel daVarLabel = codesysvarlabel?.ParentNode?.GetNextLabel(codesysvarlabel?.NodeName, i)?.VarInfo;
                    // No label at offset i gives address 0 and an empty shown address.
                    ContAddrChanel[i].VarInfo.Addr = daVarLabel?.DataVar?.Addr ?? 0;
                    ContAddrChanel[i].Addr = daVarLabel?.DataVar?.UsedLabelName ?? "";
                }

            }
            else if (setRegInfo.UsedLabelType == LabelUsedType.UsedUserLabel)//共享数据变量
            {
                // Same ordering as the CodeSys branch.
                ContAddrChanel.Sort(
                (x, y) =>
                x.VarInfo.CodesysCount > y.VarInfo.CodesysCount ? 1 :
                x.VarInfo.CodesysCount < y.VarInfo.CodesysCount ? -1 :
                x.VarInfo.Addr >= y.VarInfo.Addr ? 1 : -1
                );
                for (int i = 0; i < ContAddrChanel.Count; i++)
                {
                    // Every channel receives the address and name of the first channel's shared
                    // variable.
                    DataVarLabel load = ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(ContAddrChanel[0].VarInfo.UsedLabelName);
                    DataVarLabel daVarLabel = load;
                    ContAddrChanel[i].VarInfo.Addr = daVarLabel?.DataVar?.Addr ?? 0;
                    ContAddrChanel[i].Addr = daVarLabel?.DataVar?.UsedLabelName ?? "";
                }
            }


            else
            {
                OuterDeviceRegInfo rinfo = ProjectControl.Instance.ProjectPortVarControl.GetOutReginfo(setRegInfo.DBId, setRegInfo.RegType);
                // The register's type text is parsed as a VarDataTypes member name; its numeric
                // value is the divisor for the address steps below.
                VarDataTypes type = (VarDataTypes)Enum.Parse(typeof(VarDataTypes), rinfo.DataType);
                string regName = string.Empty; 
                // Without continuous addresses there is nothing to chain: the grid shows the
                // channels of the mode the box shows again.
                if (chkContinueAddr.Checked == false || ContAddrChanel.Count == 0)
                {
                    // Returns before the rebind and setListScroll at the end, so those are skipped
                    // on this path.
                    LoadChannelLst();
                    return;
                }
                
                // The first channel's register name prefixes the shown address of every channel.
                var item = ContAddrChanel[0].VarInfo;
                   
                if ( item!= null)
                {
                    regName = ProjectControl.Instance.ProjectDeviceControl.GetRegName(item);
                }
                else
                {
                     regName = ProjectControl.Instance.ProjectDeviceControl.GetRegName(ContAddrChanel[0].VarInfo);
                }
               
                for (int i = 0; i < ContAddrChanel.Count; i++)
                {
                    // Each address is built from the previous channel's address, already updated
                    // in this pass. So list order sets the layout, and a clamped address carries
                    // forward.
                    if (i > 0)
                    {
                        int offset;
                        if (ContAddrChanel[i - 1].VarInfo.DataType == (short)VarDataTypes.String)
                        {
                            // String channels advance by their word count times 4 over the type
                            // value, rounded up. Example: WordNum 3 with a type value of 8 gives
                            // ceil(12 / 8) = 2.
                            offset = (int)Math.Ceiling(((ContAddrChanel[i - 1].WordNum * 4.0F * 1.0) / ((int)type)));
                        }
                        else
                        {
                            // Other channels advance by their type value over the register type
                            // value, with integer division. Example: 32 / 16 gives 2, and 8 / 16
                            // gives 0, so the next channel shares the address.
                            offset = ContAddrChanel[i - 1].VarInfo.DataType / ((int)type);
                        }

                        var nextAddress = ContAddrChanel[i - 1].VarInfo.Addr + offset;
                        if (nextAddress > rinfo.GetAddrMax())
                            nextAddress = (int)rinfo.GetAddrMax();
                        ContAddrChanel[i].VarInfo.Addr = nextAddress;
                        ContAddrChanel[i].Addr = regName + ContAddrChanel[i].VarInfo.Addr.ToString();
                    }
                    else
                    {
                        // The first channel anchors the chain at the chosen start address; it is
                        // only rewritten when it differs.
                        if (chkContinueAddr.Checked && ContAddrChanel[i].VarInfo.Addr != setRegInfo.Addr)
                        {
                            ContAddrChanel[i].VarInfo.Addr = setRegInfo.Addr;
                            ContAddrChanel[i].Addr = regName + setRegInfo.Addr.ToString();
                        }
                    }
                }

            }
            // The grid is rebound to the continuous channels only, in the order built here.
            SimpleChanelSetdgv.DataSource = ContAddrChanel;
            setListScroll();
        }

        private void SimpleChanelSetdgv_BindingContextChanged(object sender, EventArgs e)
        {
            // After a rebind, the cell locks are reapplied to the channels matching the box state.
            // SetChanelsReadOnly skips them all if the count differs from the grid rows.
            List<SimpleChannel> SetChanel = dataSimpleUnit.ChannelSetLst.ToList().FindAll(t => t.IsContinue == chkContinueAddr.Checked);

          
            SetChanelsReadOnly(SetChanel);
        }

        private void SimpleChanelSetdgv_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Column 5 holds the channel name; edits in other columns need no handling.
            if (SimpleChanelSetdgv.CurrentCell.ColumnIndex == 5)
            {
                List<SimpleChannel> ContAddrChanel = dataSimpleUnit.ChannelSetLst.ToList().FindAll(t => t.IsContinue == chkContinueAddr.Checked);
                // channelDisPlayers is indexed by e.RowIndex below, so grid rows must match this
                // filtered list in order.
                channelDisPlayers = ContAddrChanel;

                //注意对通道名称的处理。
                string tempName = System.Convert.ToString(SimpleChanelSetdgv.Rows[e.RowIndex].Cells[5].Value);

                // The three reserved words, in Chinese or in the current language, get a "*"
                // prefix so a channel never carries one of them as its exact name.
                if (tempName == "序号" || tempName == "时间" || tempName == "日期" ||
                    tempName == LanguageHelper.Ins.GetValueFromText("序号") ||
                    tempName == LanguageHelper.Ins.GetValueFromText("时间") ||
                    tempName == LanguageHelper.Ins.GetValueFromText("日期")
                    )
                {
                    tempName = "*" + tempName;
                }
                // An empty name falls back to the translated "通道" plus the channel number.
                string firstName = string.IsNullOrEmpty(tempName) ? LanguageHelper.Ins.GetValueFromText("通道") + channelDisPlayers[e.RowIndex].Channel : tempName;
                string currentName = firstName;
                int _count = 0;
                for (; ; )
                {
                    // The first try writes the bare name; later tries append "_1", "_2" and so on
                    // until the name check passes.
                    SimpleChanelSetdgv.Rows[e.RowIndex].Cells[5].Value = _count == 0 ? firstName : firstName + "_" + _count;
                    currentName = System.Convert.ToString(SimpleChanelSetdgv.Rows[e.RowIndex].Cells[5].Value);
                    List<SimpleChannel> sameNamed = channelDisPlayers.Where(n => n.ChannelName == currentName).ToList();
                    // Every match in sameNamed already carries currentName, so a single match is
                    // accepted as the edited row's own channel, and two or more mean another
                    // channel holds the name. For instance, if another row is "Temp", editing a
                    // row to "Temp" finds two matches and the loop settles on "Temp_1".
                    if (sameNamed.Count() == 0 || (sameNamed.Count() == 1 && sameNamed[0].ChannelName == currentName))
                    {
                        break;
                    }

                    // At int.MaxValue the suffix is folded into the base name and counting
                    // restarts at 1, so the counter never overflows.
                    if (_count == int.MaxValue)
                    {
                        firstName += "_" + int.MaxValue;
                        _count = 1;
                    }
                    else
                    {
                        _count = _count + 1;
                    }
                }
            }
        }

        #region 单元格颜色

        /// <summary>
        /// set chanels cell readonly when to add data.
        /// </summary>
        /// <param name="ContAddrChanel"></param>
        public void SetCells4ReadOnly(List<SimpleChannel> ContAddrChanel)
        {
            // Does nothing unless the list and the grid rows match in count, since row i is
            // treated as channel i.
            if ((ContAddrChanel != null) && (SimpleChanelSetdgv != null) && (ContAddrChanel.Count == SimpleChanelSetdgv.Rows.Count))
            {
                for (int i = 0; i < ContAddrChanel.Count; i++)
                {
                    // In the four numeric styles column 4 is locked and column 3 stays editable;
                    // other DataStyle values leave the row unchanged.
                    switch (ContAddrChanel[i].DataStyle)
                    {
                        case "Byte":
                            SimpleChanelSetdgv.Rows[i].Cells[4].ReadOnly = true;
                            SimpleChanelSetdgv.Rows[i].Cells[3].ReadOnly = false;
                            break;

                        case "Word":
                            SimpleChanelSetdgv.Rows[i].Cells[4].ReadOnly = true;
                            SimpleChanelSetdgv.Rows[i].Cells[3].ReadOnly = false;
                            break;

                        case "DWord":
                            SimpleChanelSetdgv.Rows[i].Cells[4].ReadOnly = true;
                            SimpleChanelSetdgv.Rows[i].Cells[3].ReadOnly = false;
                            break;

                        case "DDWord":
                            SimpleChanelSetdgv.Rows[i].Cells[4].ReadOnly = true;
                            SimpleChanelSetdgv.Rows[i].Cells[3].ReadOnly = false;
                            break;

                        case "String":
                            SimpleChanelSetdgv.Rows[i].Cells[4].ReadOnly = false;
                            // Column 3 of a String row is forced to "Unsigned" before being
                            // locked. Only column 4 stays editable.
                            if (SimpleChanelSetdgv.Rows[i].Cells[3].Value.ToString() != "Unsigned")
                            {
                                SimpleChanelSetdgv.Rows[i].Cells[3].Value = "Unsigned";
                            }
                            SimpleChanelSetdgv.Rows[i].Cells[3].ReadOnly = true;
                            break;
                    }
                }
            }
        }

        public void SetChanelReadOnly(SimpleChannel chanel, int rowIndex)
        {
            // Out-of-range rows and null inputs are ignored.
            if ((chanel != null) && (SimpleChanelSetdgv != null) && (rowIndex >= 0) && (rowIndex <= SimpleChanelSetdgv.Rows.Count - 1))
            {
                // Without a label, the address (column 2) and the type columns are user-editable,
                // following the same style rules as SetCells4ReadOnly.
                if (chanel.VarInfo.UsedLabelType == LabelUsedType.NoUsedLabel)
                {
                    SimpleChanelSetdgv.Rows[rowIndex].Cells[2].ReadOnly = false;
                    switch (chanel.DataStyle)
                    {
                        case "Byte":
                            SimpleChanelSetdgv.Rows[rowIndex].Cells[3].ReadOnly = false;
                            SimpleChanelSetdgv.Rows[rowIndex].Cells[4].ReadOnly = true;
                            break;

                        case "Word":
                            SimpleChanelSetdgv.Rows[rowIndex].Cells[3].ReadOnly = false;
                            SimpleChanelSetdgv.Rows[rowIndex].Cells[4].ReadOnly = true;
                            break;

                        case "DWord":
                            SimpleChanelSetdgv.Rows[rowIndex].Cells[3].ReadOnly = false;
                            SimpleChanelSetdgv.Rows[rowIndex].Cells[4].ReadOnly = true;
                            break;

                        case "DDWord":
                            SimpleChanelSetdgv.Rows[rowIndex].Cells[3].ReadOnly = false;
                            SimpleChanelSetdgv.Rows[rowIndex].Cells[4].ReadOnly = true;
                            break;

                        case "String":
                            if (SimpleChanelSetdgv.Rows[rowIndex].Cells[3].Value.ToString() != "Unsigned")
                            {
                                SimpleChanelSetdgv.Rows[rowIndex].Cells[3].Value = "Unsigned";
                            }
                            SimpleChanelSetdgv.Rows[rowIndex].Cells[3].ReadOnly = true;
                            SimpleChanelSetdgv.Rows[rowIndex].Cells[4].ReadOnly = false;
                            break;
                    }
                }
                else
                {
                    // A label supplies address and type, so all three columns are locked.
                    SimpleChanelSetdgv.Rows[rowIndex].Cells[2].ReadOnly = true;
                    SimpleChanelSetdgv.Rows[rowIndex].Cells[3].ReadOnly = true;
                    SimpleChanelSetdgv.Rows[rowIndex].Cells[4].ReadOnly = true;
                }

            }
        }

        public void SetChanelsReadOnly(List<SimpleChannel> chanel)
        {
            // Row i is matched to chanel[i]; a count mismatch skips every row.
            if ((chanel != null) && (SimpleChanelSetdgv != null) && (chanel.Count == SimpleChanelSetdgv.Rows.Count))
            {
                for (int i = 0; i < chanel.Count; i++)
                {
                    SetChanelReadOnly(chanel[i], i);
                }
            }
        }

        #endregion

        #region 按钮事件

        /// <summary>
        /// Returns false after showing a warning; only the fixed file name mode is checked.
        /// </summary>
        private bool CheckAbnormalInputs()
        {
            //判断长文件名设置，不能为空，不能输入非法字符

            if (rdoFileFixed.Checked == false)
            {
                return true;
            }

            if (string.IsNullOrEmpty(txtFileName.Text))
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("文件名称不能为空"), LanguageHelper.Ins.GetValueFromText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Setting DialogResult to None stops a modal form from closing on this click.
                this.DialogResult = DialogResult.None;
                return false;
            }
            else if (StringHelper.IsInvAlidFileName(txtFileName.Text))
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("文件名称不支持特殊字符，请重新输入"), LanguageHelper.Ins.GetValueFromText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.DialogResult = DialogResult.None;
                return false;
            }
            else if (StringHelper.GetStrLength(txtFileName.Text) > 200)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("文件名称长度超过200个字符，请重新输入"), LanguageHelper.Ins.GetValueFromText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.DialogResult = DialogResult.None;
                return false;
            }
            return true;
        }

        private bool OkClickCondition()
        {
            // Needs at least one channel whose IsContinue matches the box state, not just a
            // non-empty list.
            List<SimpleChannel> ContAddrChanel = dataSimpleUnit.ChannelSetLst.FindAll(t => t.IsContinue == chkContinueAddr.Checked);
            if (dataSimpleUnit.ChannelSetLst.Count == 0 || ContAddrChanel.Count == 0)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("数据采样通道未设置，请完成设置"), LanguageHelper.Ins.GetValueFromText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.DialogResult = DialogResult.None;
                return false;
            }

            // The file name is checked only after the channel check passes, so at most one warning
            // is shown per click.
            if (!CheckAbnormalInputs())
            {
                return false;
            }

            return true;
        }

        #endregion

        /// <summary>
        /// Frees the designer's component container on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
