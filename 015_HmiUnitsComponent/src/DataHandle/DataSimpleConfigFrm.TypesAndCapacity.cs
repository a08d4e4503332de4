/*
 * Handles the channel-editing side of the simple sample group form: confirming cancel, editing one
 * non-continuous channel's address, deriving addresses, types and formats for the
 * continuous-address block, and converting between record count and estimated storage size.
 * UpdataRegType reads the base address from gapReadAddr, copies it into the first continuous
 * channel, and derives each later channel from the one before it, so channel order in
 * dataSimpleUnit.ChannelSetLst matters. ReSetTypeAndFmt fills the type and format combo sources,
 * either for one grid row or for the whole column. SetCapacoty sums WordNum over the channels of
 * the active mode and sizes nudCapacity from that sum.
 */
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Modules;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Data;
using Hmi.Project.Var;
using Hmi.Units.CommUI.SettingForms.SetAddress;
using Hmi.UI;
using Hmi.UI.Forms;
using OfficeOpenXml; 
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.Units.Component.DataHandle
{
    public partial class DataSimpleConfigFrm : HMIBaseForm
    {
        /// <summary>
        /// A prompt appears only when PartHelper.IsChangeControl() reports a change; otherwise this
        /// override leaves DialogResult untouched.
        /// </summary>
        protected override void OnCancel()
        {
            if (PartHelper.IsChangeControl())
            {
                DialogResult dres = MessageBox.Show(LanguageHelper.Ins.GetValueFromText("确定要取消设置吗(y/n)"),
                    LanguageHelper.Ins.GetValueFromText("提示"),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Asterisk);
                if (dres == DialogResult.Yes)
                {
                    // When the group was modified, every channel of the unit at the selected table
                    // row gets the group number and name from the current controls, and its
                    // variable id is updated through PartHelper before the form closes.
                    if (sampleCfg.ModifyFlag)
                    {
                        DataSimpleUnit lastDataSimpleUnit = sampleCfg.DataSimpleUintsLst[simpleConfig.SimpleTableRowIndex];
                        foreach (SimpleChannel item in lastDataSimpleUnit.ChannelSetLst)
                        {
                            // int.Parse throws if the group number text box does not hold an
                            // integer.
                            item.SimpleGroupNo = int.Parse(txtGroupNo.Text);
                            // Only the text before the first ':' of SimpleGroupName is passed to
                            // GetIntInString; text without a colon is passed whole.
                            item.SimpleGroupName = PartHelper.GetIntInString(simpleConfig.SimpleGroupName.Split(new char[] { ':' })[0]);
                            PartHelper.UpdateDataVarId(true, item.ChannelVarId, item.ChannelVarId.VarInfo, Hmi.Project.Units.Data.DataSimpleUnit.DataSimpleUnitCtrlName, 0);
                        }
                    }
                    DialogResult = DialogResult.Cancel;
                }
                else
                {
                    // None keeps the form open after the user answers No.
                    DialogResult = DialogResult.None;
                }
            }
        }

        #region 事件回调

        /// <summary>
        /// 设置地址
        /// </summary>
        private void SetDisContinueChannelVarInfo()
        {
            // The grid's current row index is used as an index into the non-continuous channels
            // only, so the grid must list exactly those channels in the same order; a null
            // CurrentRow throws.
            List<SimpleChannel> list = dataSimpleUnit.ChannelSetLst.FindAll(t => t.IsContinue == false);
            int idx = SimpleChanelSetdgv.CurrentRow.Index;

            List<PrjDev> ldev = ProjectControl.Instance.ProjectDeviceControl.GetAllPrjPointDevices();

            // A clone of the old variable info is taken before the dialog can change it, so
            // ReSetTypeAndFmt can carry the previous type and format over to the new address.
            DataVarInfo cmDataVarInfo = BaseVar.Clone(list[idx].VarInfo) as DataVarInfo;

            // These nine lengths are handed to SetAddressInfo as the allowed values.
            List<int> lengths = new List<int>();
            lengths.Add(2);
            lengths.Add(4);
            lengths.Add(8);
            lengths.Add(16);
            lengths.Add(32);
            lengths.Add(64);
            lengths.Add(128);
            lengths.Add(256);
            lengths.Add(512);
            using (SetAddressInfo setAddressInfo = new SetAddressInfo(list[idx].VarInfo, 0, lengths, true, true, true, false, false))
            {
                setAddressInfo.ViewTypeAndFrmatPanel = false;
                setAddressInfo.RequireLabelArray = false;
                DialogResult dlgRes = setAddressInfo.ShowDialog();
                // VarInfo is read whatever the dialog result was, but it is applied only on OK.
                DataVarInfo newDataVarInfo = setAddressInfo.VarInfo;

                if (dlgRes == DialogResult.OK)
                {
                    // Passing the row index means only that row's type and format cells are
                    // rebound; this runs before the new info is stored so the earlier type, count
                    // and format can be copied into it.
                    ReSetTypeAndFmt(newDataVarInfo, idx, cmDataVarInfo);   // 设置下拉框的值
                    list[idx].VarInfo = newDataVarInfo;
                    list[idx].Addr = ProjectControl.Instance.ProjectDeviceControl.GetVarName(newDataVarInfo);

                    SetChanelReadOnly(list[idx], idx);
                }
            }
            // The grid is refreshed whether or not the dialog was confirmed.
            SimpleChanelSetdgv.Refresh();
        }

        /// <summary>
        /// 排序简单组通道序号
        /// </summary>
        private void SortChannelNumber()
        {
            // 如果连续增加，修改zz的序号
            int count = 0;
            // Only channels of the active mode are renumbered from 1 to n; channels of the other
            // mode keep their numbers. ToList copies the list, but the entries are the same
            // objects, so the unit's channels are updated.
            if (chkContinueAddr.Checked)
            {
                List<SimpleChannel> lst = dataSimpleUnit.ChannelSetLst.ToList().FindAll(t => t.IsContinue == true);
                count = lst.Count;
                for (int i = 0; i < count; i++)
                {
                    lst[i].Channel = i + 1;
                }
            }
            else
            {
                List<SimpleChannel> lst = dataSimpleUnit.ChannelSetLst.ToList().FindAll(t => t.IsContinue == false);
                count = lst.Count;
                for (int i = 0; i < count; i++)
                {
                    // 序号排列
                    lst[i].Channel = i + 1;
                }
            }
        }

        /// <summary>
        /// 更新数据类型
        /// </summary>
        private void UpdataRegType()
        {
            // Runs only in continuous-address mode; there the channel addresses are derived from
            // the single base address in gapReadAddr.
            if (!chkContinueAddr.Checked)
                return;
            // GetAddrInfo(false) supplies the base address, register type, device, station and
            // label data used for the whole block.
            DataVarInfo dataVarInfo = gapReadAddr.GetAddrInfo(false);
            List<string> dataTypeSources = new List<string>();
            Hmi.Project.Modules.FormDisplayUnit.OuterDeviceRegInfo modbusVarNoticeRegisterInfo = null;
            // For anything but Omron EIP labels the register description is looked up by DBId and
            // RegType, and a missing entry raises an exception with both values.
            if (dataVarInfo.UsedLabelType != LabelUsedType.OmronEIPLabel)
            {
                modbusVarNoticeRegisterInfo = ProjectControl.Instance.ProjectPortVarControl.GetOutReginfo(dataVarInfo.DBId, dataVarInfo.RegType);
                if (modbusVarNoticeRegisterInfo == null)
                {
                    throw new Exception(string.Format(LanguageHelper.Ins.GetValueFromText("无法找到dbid={0},regtype={1}的数据"), dataVarInfo.DBId, dataVarInfo.RegType));
                }

                // A CodeSys label offers only its own data type; other register addresses offer
                // every type the register supports.
                if (dataVarInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel)
                {
                    dataTypeSources.Add(((VarDataTypes)dataVarInfo.DataType).ToString());
                }
                else
                {
                    dataTypeSources = this.gapReadAddr.ParseDataTypes((VarDataTypes)modbusVarNoticeRegisterInfo.SupportedTypes);
                }
            }
            else
            {
                // An Omron EIP label's types come from parsing the label's own data type.
                dataTypeSources = this.gapReadAddr.ParseDataTypes((VarDataTypes)dataVarInfo.DataType);
            }
            // Without a row index this rebinds the whole type and format columns, separately from
            // the dataTypeSource and dataFormatSource lists rebuilt below.
            ReSetTypeAndFmt(dataVarInfo);

            // Because of the early return, Checked is true here, so this selects the continuous
            // channels.
            List<SimpleChannel> list = dataSimpleUnit.ChannelSetLst.ToList().FindAll(t => t.IsContinue == chkContinueAddr.Checked); //只改变连续增加变量块的地址

            if (list.Count == 0)
                return;
            string prRegName = ProjectControl.Instance.ProjectDeviceControl.GetRegName(list[0].VarInfo);
            short regType = dataVarInfo.RegType;
            this.dataTypeSource.Clear();
            foreach (var item in dataTypeSources)
            {
                this.dataTypeSource.Add(item);
            }
            // String is offered whenever any of Byte, Word, DWord or DDWord is offered, the same
            // rule ReSetTypeAndFmt applies.
            if ((dataTypeSource.Contains("Byte") || dataTypeSource.Contains("Word") ||
                dataTypeSource.Contains("DWord")) || dataTypeSource.Contains("DDWord"))
            {
                this.dataTypeSource.Add("String");
            }
            List<string> dataFormatSources = new List<string>();
            if (dataVarInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel)
            {
                dataFormatSources.Add(((DigitalFmts)dataVarInfo.DataFmt).ToString());
            }
            else
            {
                dataFormatSources = this.gapReadAddr.GetFormat();
            }

            dataFormatSource.Clear();
            foreach (var item in dataFormatSources)
            {
                dataFormatSource.Add(item);
            }

            if (this.SimpleChanelSetdgv.Rows.Count > 0 && chkContinueAddr.Checked)
            {
                // The first continuous channel takes the base address unchanged, and its displayed
                // address comes from gapReadAddr.RegAddr.
                list[0].VarInfo.Addr = dataVarInfo.Addr;
                list[0].VarInfo.RegType = regType;
                list[0].VarInfo.DevId = dataVarInfo.DevId;
                list[0].VarInfo.DBId = dataVarInfo.DBId;
                list[0].VarInfo.StaNo = dataVarInfo.StaNo;
                list[0].Addr = this.gapReadAddr.RegAddr;

                list[0].VarInfo.UsedLabelType = dataVarInfo.UsedLabelType;
                list[0].VarInfo.UsedLabelName = dataVarInfo.UsedLabelName;
                // For Omron EIP and CodeSys labels, any type value above String is stored as
                // String.
                if (dataVarInfo.UsedLabelType == LabelUsedType.OmronEIPLabel || dataVarInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel)
                    list[0].VarInfo.DataType = (short)(dataVarInfo.DataType > (short)VarDataTypes.String ? (short)VarDataTypes.String : dataVarInfo.DataType);//简单组通道支持32简单组数据类型

                list[0].VarInfo.DataFmt = dataVarInfo.DataFmt;
                list[0].VarInfo.Count = dataVarInfo.Count;

                list[0].VarInfo.CodesysCount = dataVarInfo.CodesysCount;
                list[0].VarInfo.LHBytes = dataVarInfo.LHBytes;
                list[0].VarInfo.OriDataType = dataVarInfo.OriDataType;

                // 设置类型和格式
                if (!dataTypeSource.Contains(list[0].DataStyle) && dataVarInfo.UsedLabelType != LabelUsedType.OmronEIPLabel)
                {
                    list[0].DataStyle = Enum.GetName(typeof(VarDataTypes), list[0].VarInfo.DataType);
                    switch (list[0].DataStyle)
                    {
                        case "Byte":
                            list[0].WordNum = 0.5f;
                            break;
                        case "Word":
                            list[0].WordNum = 1;
                            break;
                        case "DWord":
                            list[0].WordNum = 2;
                            break;
                        case "DDWord":
                            list[0].WordNum = 4;
                            break;
                        case "String":
                            list[0].WordNum = 1;
                            break;
                    }
                }
                // The format is overwritten with the base DataFmt name only when the current
                // format is already in the new format list.
                if (dataFormatSource.Contains(list[0].DataFormat))
                {
                    list[0].DataFormat = System.Enum.GetName(typeof(DigitalFmts), dataVarInfo.DataFmt);     //转化为显示的名称
                }

                // Each channel from the second on is derived from the one before it, so a change
                // to one channel's type or WordNum moves all later addresses.
                for (int i = 1; i < list.Count; i++)
                {
                    // 累加计算
                    SimpleChannel preSimpleChannel = list[i - 1];
                    VarDataTypes varDataTypes = VarDataTypes.Byte;
                    // For Omron EIP labels the step type is the previous channel's DataType;
                    // otherwise Enum.Parse converts the register's DataType name and throws if it
                    // is not a VarDataTypes name.
                    if (dataVarInfo.UsedLabelType == LabelUsedType.OmronEIPLabel)
                        varDataTypes = (VarDataTypes)int.Parse(list[i - 1].VarInfo.DataType.ToString());
                    else
                        varDataTypes = (VarDataTypes)Enum.Parse(typeof(VarDataTypes), modbusVarNoticeRegisterInfo.DataType);
                    short preTypeLength = preSimpleChannel.VarInfo.DataType;
                    if (dataVarInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel)
                    {
                        // For CodeSys the channel takes the label i places after the base label
                        // under the same parent; if any link of the chain is null the channel is
                        // left unchanged.
                        CodeSysVarLabel varLabel = ProjectControl.Instance.ProjectPortVarControl.GetCodeSysByNode(dataVarInfo.UsedLabelName, dataVarInfo.DevId);
                        DataVarLabel nextVarlabel = varLabel?.ParentNode?.GetNextLabel(varLabel?.NodeName, i)?.VarInfo;
                        if (nextVarlabel != null)
                        {
                            list[i].VarInfo.UsedLabelType = nextVarlabel.DataVar.UsedLabelType;
                            list[i].VarInfo.UsedLabelName = nextVarlabel.DataVar.UsedLabelName;

                            list[i].VarInfo.Count = nextVarlabel.DataVar.Count;
                            list[i].VarInfo.CodesysCount = nextVarlabel.DataVar.CodesysCount;
                            list[i].VarInfo.Addr = nextVarlabel.DataVar.Addr;
                            list[i].VarInfo.CodeSysType = nextVarlabel.DataVar.CodeSysType;
                            list[i].VarInfo.DBId = nextVarlabel.DataVar.DBId;
                            list[i].VarInfo.DevId = nextVarlabel.DataVar.DevId;
                            list[i].VarInfo.StaNo = nextVarlabel.DataVar.StaNo;
                            // The type becomes String when the next label's type is above String,
                            // and otherwise the base variable's type rather than the next label's.
                            list[i].VarInfo.DataType = (short)(nextVarlabel.DataVar.DataType > (short)VarDataTypes.String ? (short)VarDataTypes.String : dataVarInfo.DataType);
                            list[i].VarInfo.DataFmt = nextVarlabel.DataVar.DataFmt;
                        }
                    }
                    else
                    {
                        //计算地址偏移 这里按照x86来算了 Int64就1位 16位系统无法兼容...
                        int addrOffset;
                        // For a previous type value of 32 the offset is ceil(WordNum*4*0.5/step):
                        // WordNum 2 with a step value of 16 gives ceil(4/16)=1.
                        if (preTypeLength == 32)
                        {
                            addrOffset = ((int)Math.Ceiling(((double)(list[i - 1].WordNum * 4.00 * 0.5 / (short)varDataTypes))));
                        }
                        else
                        {
                            // Otherwise the offset uses integer division: 16/16 gives 1, but 8/16
                            // gives 0, so the channel shares the previous address.
                            addrOffset = ((preTypeLength / (short)varDataTypes));
                        }
                        int maxAddr = list[i - 1].VarInfo.Addr + addrOffset;
                        // Addresses past GetAddrMax(true) are clamped, so every channel that would
                        // run off the end gets the maximum address.
                        if (maxAddr > modbusVarNoticeRegisterInfo.GetAddrMax(true))
                        {
                            maxAddr = (int)modbusVarNoticeRegisterInfo.GetAddrMax(true);
                        }
                        list[i].VarInfo.Addr = maxAddr;

                        list[i].VarInfo.RegType = regType;
                        // Device, DB and station come from a fresh GetAddrInfo call each time, and
                        // label use is cleared because these channels are plain register
                        // addresses.
                        list[i].VarInfo.DevId = gapReadAddr.GetAddrInfo(false).DevId;
                        list[i].VarInfo.DBId = gapReadAddr.GetAddrInfo(false).DBId;
                        list[i].VarInfo.StaNo = gapReadAddr.GetAddrInfo(false).StaNo;
                        list[i].VarInfo.UsedLabelType = LabelUsedType.NoUsedLabel;
                        list[i].VarInfo.UsedLabelName = "";
                    }

                    // Later channels fall back to the base variable's type name, not their own;
                    // Words and DWords take WordNum from Count divided by 2, with DWords under
                    // CodeSys labels divided by 3.
                    if (!dataTypeSource.Contains(list[i].DataStyle) && dataVarInfo.UsedLabelType != LabelUsedType.OmronEIPLabel)
                    {
                        list[i].DataStyle = Enum.GetName(typeof(VarDataTypes), dataVarInfo.DataType);
                        switch (list[i].DataStyle)
                        {
                            case "Byte":
                                list[i].WordNum = 0.5f;
                                break;
                            case "Word":
                                list[i].WordNum = 1;
                                break;
                            case "DWord":
                                list[i].WordNum = 2;
                                break;
                            case "DDWord":
                                list[i].WordNum = 4;
                                break;
                            case "String":
                                list[i].WordNum = 1;
                                break;
                            case "Words":
                                list[i].WordNum = list[i].VarInfo.Count / 2;
                                break;
                            case "DWords":
                                if (list[i].VarInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel)
                                    list[i].WordNum = list[i].VarInfo.Count / 3;
                                else
                                    list[i].WordNum = list[i].VarInfo.Count / 2;
                                break;
                        }
                    }
                    if (dataFormatSource.Contains(list[i].DataFormat))
                    {

                        list[i].DataFormat = Enum.GetName(typeof(DigitalFmts), dataVarInfo.DataFmt);
                    }
                    // Later channels get their displayed address from PartHelper.GetVarInfoName.
                    list[i].Addr = PartHelper.GetVarInfoName(list[i].VarInfo);

                }
                // Read-only state is applied to the whole block after every address is set.
                SetChanelsReadOnly(list);
            }
        }

        /// <summary>
        /// 首次的数据格式序列
        /// </summary>
        private void FirstSetTypeAndFmt()
        {
            // These fixed lists are the default type and format choices before any address is
            // known.
            BindingList<string> normalTypeSource = new BindingList<string>() { "Byte", "Word", "DWord", "DDWord", "String" };
            BindingList<string> normalFormatSource = new BindingList<string>() { "BCD", "Hex", "Signed", "Unsigned", "Float" };

            // Clearing DataSource first forces the column to rebind; DataPropertyName ties each
            // cell to the row object's DataStyle or DataFormat.
            this.Ctype.DataSource = null;
            this.Ctype.DataSource = normalTypeSource;
            this.Ctype.DataPropertyName = "DataStyle";
            this.Ctype.Name = "Ctype";


            this.CFormat.DataSource = null;
            this.CFormat.DataSource = normalFormatSource;
            this.CFormat.DataPropertyName = "DataFormat";
            this.CFormat.Name = "CFormat";
        }
        #region 容量设置
        /// <summary>
        /// With useUi true the mode, unit and count are read from the controls; with false they are
        /// read from the values stored in dataSimpleUnit.
        /// </summary>
        public void SetCapacoty(bool useUi)
        {
            // channelDisPlayers keeps the channels of the active continuous or non-continuous mode
            // for later use.
            channelDisPlayers = dataSimpleUnit.ChannelSetLst.ToList().FindAll(t => t.IsContinue == (useUi ? chkContinueAddr.Checked :dataSimpleUnit.IsContinueAddr ));
            #region 计算最大容量

            double mainDataCnt = 0.0;
            for (int idx = 0;idx < channelDisPlayers.Count; ++idx)
            {
                mainDataCnt += (float)channelDisPlayers[idx].WordNum;

            }
            // A zero total WordNum is treated as 1 so the divisions below never divide by zero.
            if (mainDataCnt == 0)
                mainDataCnt = 1;

            #endregion

            #region 设置条数

            // The handler is detached because setting Maximum and Value raises ValueChanged, which
            // would re-enter this method.
            nudCapacity.ValueChanged -= nudCapacity_ValueChanged;
            // Selected index 0 means the number is a record count: Maximum =
            // floor((Capacity*1024-0.0405)/0.0025/total). With Capacity 1 and total 1 that is
            // floor(409583.8) = 409583.
            if (useUi ? cmbCapacity.SelectedIndex == 0 : dataSimpleUnit.NumUnit == 0)
            {
                nudCapacity.Maximum = Convert.ToDecimal(Math.Floor((Capacity * 1024 - 0.0405) / 0.0025 / mainDataCnt));
                // The current or stored count is kept unless it exceeds the new maximum, in which
                // case the maximum is used.
                nudCapacity.Value = (useUi ? nudCapacity.Value : dataSimpleUnit.Number) < nudCapacity.Maximum ? (useUi ? nudCapacity.Value : dataSimpleUnit.Number) : nudCapacity.Maximum;
                // The tip shows (0.0025*count*total+0.0405)/1024 rounded to two decimals, the
                // inverse of the maximum formula.
                this.labCapacityTip.Text = string.Format(LanguageHelper.Ins.GetValueFromText("大约{0}MB"), (Math.Round((0.0025 * Convert.ToDouble(nudCapacity.Value) * mainDataCnt + 0.0405) / 1024, 2)).ToString("0.00"));
            }
            else
            {
                // In the other unit the number is a size capped at Capacity, and the tip estimates
                // records from it: value 1 with total 2 gives floor(409583.8/2) = 204791.
                nudCapacity.Maximum = Capacity;
                nudCapacity.Value = (useUi ? nudCapacity.Value : dataSimpleUnit.Number) < nudCapacity.Maximum ?(useUi?nudCapacity.Value: dataSimpleUnit.Number) : nudCapacity.Maximum;
                this.labCapacityTip.Text = string.Format(LanguageHelper.Ins.GetValueFromText("大约{0}条"),(int)Math.Floor((Convert.ToDouble(nudCapacity.Value) * 1024 - 0.0405)/ 0.0025 / mainDataCnt));
            }
            // The handler is reattached only after Maximum and Value are both final.
            nudCapacity.ValueChanged += nudCapacity_ValueChanged;
            #endregion
        }
        /// <summary>
        /// 条件变更里动作事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void cmbCapacity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the unit recomputes the limits from the current controls.
            SetCapacoty(true);
        }

        private void nudCapacity_ValueChanged(object sender, EventArgs e)
        {
            // Recomputing here updates the tip; the handler is detached inside, so this does not
            // loop.
            SetCapacoty(true);
        }
        #endregion
        /// <summary>
        /// 重置下拉框的值
        /// </summary>
        /// <param name="dataVarInfo">变量信息</param>
        /// <param name="rowIdx">当前行下标，默认为-1</param>
        private void ReSetTypeAndFmt(DataVarInfo dataVarInfo, int rowIdx = -1, DataVarInfo preDataVarInfo = null)
        {
            // With a row index only that row's type and format cells are rebound; with the default
            // -1 the whole Ctype and CFormat columns are.
            BindingList<string> typeSource = new BindingList<string>();
            BindingList<string> formatSource = new BindingList<string>();

            // 取变量的数据类型和格式
            List<string> lsTypes = new List<string>();

            // Omron EIP types above String are clamped to String; if parsing yields nothing, the
            // clamped type alone is offered and written back into dataVarInfo.
            if (dataVarInfo.UsedLabelType == LabelUsedType.OmronEIPLabel)
            {
                short dataType = dataVarInfo.DataType > (short)VarDataTypes.String ? (short)VarDataTypes.String : dataVarInfo.DataType;

                lsTypes.AddRange(this.gapReadAddr.ParseDataTypes((VarDataTypes)(int)dataType));

                if (lsTypes.Count == 0)
                {
                    lsTypes.Add(((VarDataTypes)dataType).ToString());
                    dataVarInfo.DataType = dataType;
                }
            }
            else if (dataVarInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel)
            {
                // A CodeSys label offers only its own type, as in UpdataRegType.
                lsTypes.Add(((VarDataTypes)dataVarInfo.DataType).ToString());
            }
            else if (dataVarInfo.UsedLabelType == LabelUsedType.NoUsedLabel)
            {
                // A plain register address offers the types parsed from its own data type.
                lsTypes.AddRange(this.gapReadAddr.ParseDataTypes((VarDataTypes)(int)dataVarInfo.DataType));
            }
            else
            {
                // Any other label type uses the register description's supported types, and a
                // missing description throws.
                Hmi.Project.Modules.FormDisplayUnit.OuterDeviceRegInfo modbusVarNoticeRegisterInfo = ProjectControl.Instance.ProjectPortVarControl.GetOutReginfo(dataVarInfo.DBId, dataVarInfo.RegType);
                if (modbusVarNoticeRegisterInfo == null)
                {
                    throw new Exception(string.Format(LanguageHelper.Ins.GetValueFromText("无法找到dbid={0},regtype={1}的数据"), dataVarInfo.DBId, dataVarInfo.RegType));
                }
                lsTypes = this.gapReadAddr.ParseDataTypes((VarDataTypes)modbusVarNoticeRegisterInfo.SupportedTypes);
            }

            typeSource.Clear();
            foreach (string item in lsTypes)
            {
                typeSource.Add(item);
            }
            // String is added whenever one of the four integer types is offered.
            if ((typeSource.Contains("Byte") || typeSource.Contains("Word") ||
                                    typeSource.Contains("DWord")) || typeSource.Contains("DDWord"))
            {
                typeSource.Add("String");
            }

            List<String> lsFmts = new List<string>();
            // Omron EIP labels offer only their own format; every other case gets the full list
            // from gapReadAddr.GetFormat().
            if (dataVarInfo.UsedLabelType == LabelUsedType.OmronEIPLabel)
            {
                lsFmts.Add(((DigitalFmts)dataVarInfo.DataFmt).ToString());
            }
            else
            {
                lsFmts.AddRange(this.gapReadAddr.GetFormat());
            }

            formatSource.Clear();
            foreach (string item in lsFmts)
            {
                formatSource.Add(item);
            }

            // 赋值
            if (rowIdx >= 0)
            {
                ((DataGridViewComboBoxCell)SimpleChanelSetdgv[2, rowIdx]).DataSource = null;
                ((DataGridViewComboBoxCell)SimpleChanelSetdgv[2, rowIdx]).DataSource = typeSource;
                ((DataGridViewComboBoxCell)SimpleChanelSetdgv[3, rowIdx]).DataSource = null;
                ((DataGridViewComboBoxCell)SimpleChanelSetdgv[3, rowIdx]).DataSource = formatSource;

                // For plain addresses the previous type with its count, and the previous format,
                // are copied into dataVarInfo when the new lists still offer them, so the caller
                // stores the kept values.
                if (preDataVarInfo != null && dataVarInfo.UsedLabelType == LabelUsedType.NoUsedLabel)
                {
                    if (typeSource.Contains(Enum.GetName(typeof(VarDataTypes), preDataVarInfo.DataType)))
                    {
                        dataVarInfo.DataType = preDataVarInfo.DataType;
                        dataVarInfo.Count = preDataVarInfo.Count;
                    }
                    if (formatSource.Contains(Enum.GetName(typeof(DigitalFmts), preDataVarInfo.DataFmt)))
                    {
                        dataVarInfo.DataFmt = preDataVarInfo.DataFmt;
                    }
                }
            }
            else // 赋给默认
            {
                // Clearing DataSource before rebinding makes the column pick up the new lists; the
                // property names match FirstSetTypeAndFmt.
                this.Ctype.DataSource = null;
                this.Ctype.DataSource = typeSource;
                this.Ctype.DataPropertyName = "DataStyle";
                this.Ctype.Name = "Ctype";


                this.CFormat.DataSource = null;
                this.CFormat.DataSource = formatSource;
                this.CFormat.DataPropertyName = "DataFormat";
                this.CFormat.Name = "CFormat";
            }
        }
        #endregion
    }
}
