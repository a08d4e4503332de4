/*
 * Adds and removes sampling channels of a data sampling unit from a configuration form. Every
 * channel lives in dataSimpleUnit.ChannelSetLst. The grid shows only channelDisPlayers, the
 * channels whose IsContinue matches the continuous-address checkbox. Adding builds a channel from
 * the address picker. In continuous mode the new address follows on from the last shown channel;
 * otherwise the picked address is copied as is. The channel then gets a unique name and the grid
 * is rebound. Deleting removes the channel from both lists and deletes its variable reference.
 * Both handlers rely on a grid row index matching the same position in the filtered list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Hmi.UI.Forms;
using Hmi.Project;
using Hmi.Project.Var;
using Hmi.Project.Enums;
using Hmi.BaseTool;
using Hmi.Project.Modules.FormDisplayUnit;
using Hmi.Project.Units.Data;
using Hmi.Project.Control;
using Hmi.UI;

namespace Hmi.Units.Component.DataHandle
{
    public partial class DataSimpleConfigFrm : HMIBaseForm
    {
       private void AddChanel_Click(object sender, EventArgs e)
        {

            SimpleChannel simpleChannel = new SimpleChannel();
            // Only the part of the group name before the first ':' is turned into the group
            // number; the group number comes from the text box, and int.Parse throws if that text
            // is not numeric.
            simpleChannel.SimpleGroupName = PartHelper.GetIntInString(simpleConfig.SimpleGroupName.Split(':')[0]);//组名 
            simpleChannel.SimpleGroupNo = int.Parse(txtGroupNo.Text);
            //数据类型和小数位      
            DataVarInfo dataVar = gapReadAddr.GetAddrInfo();

            //取 动态库的 数据类型 为基础值
            OuterDeviceRegInfo regInfo = null;
            // For non-CodeSys addresses, the device register info is required later for the data
            // type and the maximum address, so a missing entry stops the add with an exception.
            if (dataVar.UsedLabelType == LabelUsedType.UsedCodeSysLabel)
            {

            }
            else
            {
                regInfo = ProjectControl.Instance.ProjectPortVarControl.GetOutReginfo(dataVar.DBId, dataVar.RegType);
                if (regInfo == null) throw new Exception(string.Format(LanguageHelper.Ins.GetValueFromText("无法找到dbid={0},regtype={1}的数据"), dataVar.DBId, dataVar.RegType));
            }

            // The first channel in continuous mode starts from the picked address itself; later
            // channels are derived from the previous shown channel.
            if (SimpleChanelSetdgv.Rows.Count == 0 && chkContinueAddr.Checked)//连续赋值
            {
                simpleChannel.VarInfo = DataVarInfo.Clone(dataVar) as DataVarInfo;
                if (dataVar.UsedLabelType == LabelUsedType.UsedCodeSysLabel || dataVar.UsedLabelType == LabelUsedType.UsedCodeSysLabel)
                {
                    //变量数据类型
                    simpleChannel.VarInfo.DataType = dataVar.DataType > (short)VarDataTypes.String ? (short)VarDataTypes.String : dataVar.DataType;
                    simpleChannel.DataStyle = Enum.GetName(typeof(VarDataTypes), simpleChannel.VarInfo.DataType);
                }
            }
            else if (SimpleChanelSetdgv.Rows.Count != 0 && chkContinueAddr.Checked)
            {

                // Only channels of the current mode are considered, so the last grid row maps to
                // the last entry of this filtered list; the list must hold at least as many
                // entries as the grid has rows.
                List<SimpleChannel> lsitC = dataSimpleUnit.ChannelSetLst.ToList().FindAll(t => t.IsContinue == chkContinueAddr.Checked);
                int rowIndex = SimpleChanelSetdgv.Rows.Count - 1;
                SimpleChannel lastChanel = lsitC[rowIndex];
                VarDataTypes varType = VarDataTypes.Byte;
                if (dataVar.UsedLabelType == LabelUsedType.UsedCodeSysLabel)
                {
                    // Any data type above String is clamped to String.
                    varType = (VarDataTypes)(dataVar.DataType <= (short)VarDataTypes.String ? dataVar.DataType : (short)VarDataTypes.String);
                    simpleChannel.VarInfo = DataVarInfo.Clone(lastChanel.VarInfo) as DataVarInfo;
                    // The next CodeSys label is the sibling that follows the previous channel's
                    // label node, reached through its parent; any missing link in the chain yields
                    // null.
                    CodeSysVarLabel labelChild = ProjectControl.Instance.ProjectPortVarControl.GetCodeSysByNode(lastChanel.VarInfo.UsedLabelName, lastChanel.VarInfo.DevId);

                    // The copied variable info takes address, count, type and device fields from
                    // the following label, so consecutive channels walk through the label tree
                    // rather than through raw addresses.
                    DataVarLabel nextLabel = labelChild?.ParentNode?.GetNextLabel(labelChild?.NodeName, 1)?.VarInfo;
                    if (nextLabel != null)
                    {
                        simpleChannel.VarInfo.UsedLabelType = nextLabel.DataVar.UsedLabelType;
                        simpleChannel.VarInfo.UsedLabelName = nextLabel.DataVar.UsedLabelName;
                        simpleChannel.VarInfo.Count = nextLabel.DataVar.Count;
                        simpleChannel.VarInfo.CodesysCount = nextLabel.DataVar.CodesysCount;
                        simpleChannel.VarInfo.Addr = nextLabel.DataVar.Addr;
                        simpleChannel.VarInfo.CodeSysType = nextLabel.DataVar.CodeSysType;
                        simpleChannel.VarInfo.DBId = nextLabel.DataVar.DBId;
                        simpleChannel.VarInfo.DevId = nextLabel.DataVar.DevId;
                        simpleChannel.VarInfo.StaNo = nextLabel.DataVar.StaNo;
                        simpleChannel.DataStyle = dataVar.DataType > (short)VarDataTypes.String ? VarDataTypes.DDWord.ToString() : Enum.GetName(typeof(VarDataTypes), dataVar.DataType);
                        simpleChannel.DataFormat = Enum.GetName(typeof(DigitalFmts), dataVar.DataFmt);
                        simpleChannel.Addr = PartHelper.GetVarInfoName(simpleChannel.VarInfo);
                    }
                    else
                    {
                        // With no following label, the channel keeps the previous channel's copied
                        // address but is detached from any label.
                        simpleChannel.VarInfo.UsedLabelType = LabelUsedType.NoUsedLabel;
                        simpleChannel.VarInfo.UsedLabelName = string.Empty;
                    }
                }
                else
                {
                    //获得变量数据类型
                    varType = (VarDataTypes)Enum.Parse(typeof(VarDataTypes), regInfo.DataType);

                    //取值范围是0-32，取变量的数据类型长度/datatype，根据字节数转换
                    short date = lastChanel.VarInfo.DataType;
                    //dword（类型）
                    int addrCount;
                    // The step is the previous channel's data type value divided by the register
                    // type's numeric value. When that data type value is 32, the step comes from
                    // the previous WordNum instead: WordNum 2 with a register type value of 2
                    // gives ceil(2*4/2) = 4.
                    if (date == 32)
                    {
                        addrCount = (int)Math.Ceiling(lastChanel.WordNum * 4 * 1.0 / (short)varType);
                    }
                    else
                    {
                        addrCount = date / (short)varType;
                    }
                    //计算出下一个变量的偏移量
                    int addr = lastChanel.VarInfo.Addr + addrCount;
                    // The derived address is clamped to the register's maximum, so at the end of
                    // the range several channels can share the last address.
                    if (addr > regInfo.GetAddrMax()) addr = (int)regInfo.GetAddrMax();
                    simpleChannel.VarInfo = DataVarInfo.Clone(lastChanel.VarInfo) as DataVarInfo;
                    simpleChannel.VarInfo.Addr = addr;
                    simpleChannel.Addr = PartHelper.GetVarInfoName(simpleChannel.VarInfo);


                    //试探变量是否还在有效的地址范围内
                    if (simpleChannel.VarInfo.UsedLabelType != LabelUsedType.NoUsedLabel)
                    {
                        DataVarLabel label = null;
                        if (simpleChannel.VarInfo.UsedLabelType == LabelUsedType.UsedUserLabel || simpleChannel.VarInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel)
                        {
                            label = ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(simpleChannel.VarInfo.UsedLabelName);
                        }
                        else if (simpleChannel.VarInfo.UsedLabelType == LabelUsedType.UsedSystemLabel)
                        {
                            label = ProjectControl.Instance.ProjectPortVarControl.GetSystemLabelByName(simpleChannel.VarInfo.UsedLabelName);
                        }
                        //判断地址是否为变量
                        if (label == null)
                        {
                            simpleChannel.VarInfo.UsedLabelType = LabelUsedType.NoUsedLabel;
                            simpleChannel.VarInfo.UsedLabelName = string.Empty;
                        }
                        else
                        {
                            if (simpleChannel.VarInfo.Addr == label.DataVar.Addr)
                            {
                            }
                            else
                            {
                                simpleChannel.VarInfo.UsedLabelType = LabelUsedType.NoUsedLabel;
                                simpleChannel.VarInfo.UsedLabelName = string.Empty;
                            }
                        }
                    }
                    else if (!string.IsNullOrEmpty(simpleChannel.VarInfo.UsedLabelName))
                    {
                        simpleChannel.VarInfo.UsedLabelName = string.Empty;
                    }

                    // Type and format come from the picked address, not from the previous channel.
                    // WordNum is half a word per byte: Byte 0.5, Word 1, DWord 2, DDWord 4. For
                    // Words and DWords it is half of the variable's Count.
                    if (simpleChannel.VarInfo.UsedLabelType != LabelUsedType.UsedCodeSysLabel)
                    {
                        simpleChannel.DataStyle = Enum.GetName(typeof(VarDataTypes), dataVar.DataType);
                        simpleChannel.DataFormat = Enum.GetName(typeof(DigitalFmts), dataVar.DataFmt);
                        switch (simpleChannel.DataStyle)
                        {
                            case "Byte":
                                simpleChannel.WordNum = (1) * 0.5f;
                                break;
                            case "Word":
                                simpleChannel.WordNum = (1 * 0.5f) * 2;
                                break;
                            case "DWord":
                                simpleChannel.WordNum = (1 * 0.5f) * 4;
                                break;
                            case "DDWord":
                                simpleChannel.WordNum = (1 * 0.5f) * 8;
                                break;
                            case "String":
                                simpleChannel.WordNum = 1;
                                break;
                            case "Words":
                                simpleChannel.WordNum = simpleChannel.VarInfo.Count / 2;
                                break;
                            case "DWords":
                                simpleChannel.WordNum = simpleChannel.VarInfo.Count / 2;
                                break;
                            default: simpleChannel.WordNum = 1; break;
                        }
                    }
                }
            }
            else if (!chkContinueAddr.Checked)
            {
                {
                    // Outside continuous mode the picked address is copied unchanged. The Words
                    // and DWords cases are absent here, so those types fall through to a WordNum
                    // of 1.
                    simpleChannel.VarInfo = DataVarInfo.Clone(dataVar) as DataVarInfo;
                    simpleChannel.DataStyle = Enum.GetName(typeof(VarDataTypes), dataVar.DataType);
                    simpleChannel.DataFormat = Enum.GetName(typeof(DigitalFmts), dataVar.DataFmt);
                    switch (simpleChannel.DataStyle)
                    {
                        case "Byte":
                            simpleChannel.WordNum = (1) * 0.5f;
                            break;
                        case "Word":
                            simpleChannel.WordNum = (1 * 0.5f) * 2;
                            break;
                        case "DWord":
                            simpleChannel.WordNum = (1 * 0.5f) * 4;
                            break;
                        case "DDWord":
                            simpleChannel.WordNum = (1 * 0.5f) * 8;
                            break;
                        case "String":
                            simpleChannel.WordNum = 1;
                            break;
                        default: simpleChannel.WordNum = 1; break;
                    }
                }
            }


            // Both branches add the channel to the full list; IsContinue only records which mode
            // it belongs to, so channels of both modes coexist and are shown separately.
            if (chkContinueAddr.Checked)
            {
                simpleChannel.IsContinue = true;
                dataSimpleUnit.ChannelSetLst.Add(simpleChannel);
            }
            else
            {
                simpleChannel.IsContinue = false;
                dataSimpleUnit.ChannelSetLst.Add(simpleChannel);
            }

            // The new channel is already in this filtered list, which the name search below
            // depends on.
            channelDisPlayers = dataSimpleUnit.ChannelSetLst.ToList().FindAll(t => t.IsContinue == chkContinueAddr.Checked);//DataGridView子列表           

            // The default name is built after sorting, so it uses the Channel value as it stands
            // once sorting has run.
            SortChannelNumber();//通道值排序

            //自动生成集合中通道名
            //默认使用group名+通道值，当出现重名时则递增，避免重名异常：名称_编号（goup名_编号）
            string defaultChanelName = LanguageHelper.Ins.GetValueFromText("通道") + simpleChannel.Channel.ToString();
            string currentName = defaultChanelName;
            int suffix = 0;
            // The search tries the localized default name, then name_1, name_2 and so on. The new
            // channel is itself in channelDisPlayers with the candidate name, so exactly one match
            // means only itself and the name is free.
            while (true)
            {
                simpleChannel.ChannelName = suffix == 0 ? defaultChanelName : string.Format("{0}_{1}", defaultChanelName, suffix);
                currentName = simpleChannel.ChannelName;
                List<SimpleChannel> cList = channelDisPlayers.Where(n => n.ChannelName == currentName).ToList();

                if (cList.Count() == 0 || (cList.Count() == 1 && cList[0].ChannelName == currentName))
                {
                    break;
                }
                // If the suffix reaches int.MaxValue, "_2147483647" is appended to the base name
                // and numbering restarts at 1, so the loop cannot overflow.
                if (suffix == int.MaxValue)
                {
                    defaultChanelName += '_' + int.MaxValue.ToString();
                    suffix = 1;
                }
                else
                {
                    suffix++;
                }
            }


            FirstSetTypeAndFmt();

            SimpleChanelSetdgv.DataSource = channelDisPlayers;
            // Continuous mode resets types once from the picked address; otherwise every row is
            // reset from its own variable info and row index.
            if (chkContinueAddr.Checked == true)//连续填充
            {
                ReSetTypeAndFmt(dataVar);//重置数据类型
            }
            else
            {
                for (int i = 0; i < channelDisPlayers.Count; i++)
                {
                    ReSetTypeAndFmt(channelDisPlayers[i].VarInfo, i);
                }
            }

            SetChanelsReadOnly(channelDisPlayers);//从属关系变量不可编辑

            //鼠标焦点转移
            int t10 = SimpleChanelSetdgv.RowCount;
            // Focus moves to the last row, which holds the channel just added.
            if (t10 > 0)
            {
                SimpleChanelSetdgv.CurrentCell = SimpleChanelSetdgv.Rows[t10 - 1].Cells[0];
            }



            SetCapacoty(true);
        }
        private void DelChannel_Click(object sender, EventArgs e)
        {
            // An empty grid has no current row, so the handler returns before reading CurrentRow.
            if (SimpleChanelSetdgv.RowCount == 0) return;

            int index = SimpleChanelSetdgv.CurrentRow.Index;//当前行号            
            // A confirmation is asked only when the single remaining channel is being removed;
            // answering No cancels the delete.
            if (index == SimpleChanelSetdgv.RowCount - 1 && SimpleChanelSetdgv.RowCount == 1)
            {
                DialogResult result = MessageBox.Show(LanguageHelper.Ins.GetValueFromText("确定要删除最后一个通道吗(y/n)"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (result == DialogResult.No)
                {
                    return;
                }
            }
                
            if (chkContinueAddr.Checked)
            {
                //连续赋值时

                //datagrids上的通道集
                List<SimpleChannel> channels = dataSimpleUnit.ChannelSetLst.ToList().FindAll(t => t.IsContinue == chkContinueAddr.Checked);
                if (channels.Count == 0) return;
                // The grid row index is used as a position in the filtered list of the current
                // mode, and the channel's variable reference is deleted before the channel itself
                // is removed.
                DataVarIdRef channelRef = channels[index].ChannelVarId;
                PartHelper.DeleteDatavarCmd(channelRef);

                //Data类里的通道集
                SimpleChannel simpleChannel = channels[index];
                // The position in the full list differs from the grid position because both modes
                // share that list, so the channel is found by reference.
                int sindex = dataSimpleUnit.ChannelSetLst.FindIndex(t => t == simpleChannel);
                dataSimpleUnit.ChannelSetLst.RemoveAt(sindex);  //原有通道

                channels.RemoveAt(index);//datagrids上的通道集
                // When the first continuous channel is removed, the new first channel is
                // re-anchored to the register name and start address of the picked address.
                if (index == 0 && channels.Count > 0)
                {
                    channels[0].Addr = ProjectControl.Instance.ProjectDeviceControl.GetRegName(gapReadAddr.GetAddrInfo()) + gapReadAddr.GetAddrInfo().Addr;
                }
                // These run after the removal, so they work on the shortened list.
                UpdataRegAddr();
                ReUpdataChannel();//更新通道排列

                // The grid source becomes the local filtered list, not the full channel list.
                channelDisPlayers = channels;
            }
            else//如果不连续赋值时，清理数据
            {

                //datagrids上的通道集
                List<SimpleChannel> channels = dataSimpleUnit.ChannelSetLst.ToList().FindAll(t => t.IsContinue == chkContinueAddr.Checked);
                if (channels.Count == 0) return;
                DataVarIdRef channelRef = channels[index].ChannelVarId;
                PartHelper.DeleteDatavarCmd(channelRef);


                //Data类里的通道集
                SimpleChannel simpleChannel = channels[index];
                int sindex = dataSimpleUnit.ChannelSetLst.FindIndex(t => t == simpleChannel);
                dataSimpleUnit.ChannelSetLst.RemoveAt(sindex);  //原有通道

                channels.RemoveAt(index);//datagrids上的通道集          

                channelDisPlayers = channels;

            }

            SortChannelNumber();//通道值排序

            // The validation handler is detached while the data source is swapped, so rebinding
            // the grid does not run cell validation, and it is reattached right after.
            SimpleChanelSetdgv.CellValidating -= DgvSampleChannel_CellValidating;
            SimpleChanelSetdgv.DataSource = channelDisPlayers;
            SimpleChanelSetdgv.CellValidating += DgvSampleChannel_CellValidating;
            SimpleChanelSetdgv.Refresh();
            SetChanelsReadOnly(channelDisPlayers);//从属关系变量不可编辑

            //鼠标焦点转移
            int t1 = SimpleChanelSetdgv.RowCount;
            // Focus stays on the same row index, or on the last row if the deleted channel was at
            // the end.
            if (t1 > 0)
            {
                SimpleChanelSetdgv.CurrentCell = SimpleChanelSetdgv.Rows[index < t1 - 1 ? index : t1 - 1].Cells[0];
            }


            SetCapacoty(true);

        }
    }
}
