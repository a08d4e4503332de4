/*
 * An undoable command that rewrites a list of DataVarInfo objects in place. It either writes
 * explicit device, register, station and address values, or binds each item to a named label and
 * copies that label's variable. Each constructor deep-clones the list before anything changes, and
 * Undo copies the saved fields back by index, so the list must keep its order and length between
 * Excute and Undo. Both paths notify the project-edit and compile handlers, register each item's
 * page as changed and, when a listener is attached, refresh the variable view.
 */
using System;
using System.Collections.Generic;
using Hmi.Project.Var;
using Hmi.OBVITEC.Core.Tool;
using Hmi.OBVITEC.Core.UndoRedo;
using Hmi.OBVITEC.Tool;

namespace Hmi.UI.DataVarCmds
{
    public class DatavarReplaceCmd : UndoRedoCmd
    {
        /// <summary>
        /// Parameters for explicit-value mode (replacemode 0), written unchanged to every item.
        /// </summary>
        short devidbuff;
        short devdbidbuff;
        short regtypebuff;
        int addrbuff;
        short stanobuff;
        /// <summary>
        /// When isOffset is set, offsetNumber is added to each item's own address, and addrbuff is
        /// not used.
        /// </summary>
        int offsetNumber;
        bool isOffset;
        /// <summary>
        /// Parameters for label mode (replacemode 1); replaceDevid picks the device for the CodeSys
        /// and Omron label lookups.
        /// </summary>
        string labelnamebuff;
        LabelUsedType labeltypebuff;
        /// <summary>
        /// 0 routes Excute to ReplaceDatavarContentNormal and 1 to ReplaceDatavarContentLabel; the
        /// constructor that was used sets it.
        /// </summary>
        int replacemode = 0;
        int replaceDevid = 0;
        // 替换前记录数据
        List<DataVarInfo> DatavarinfoBeforeReplaceBuff;

        //通讯变量参数替换构造
        public DatavarReplaceCmd(List<DataVarInfo> targetInfo,short devid,short devdbid,short regtype,int addr,short stano,int offsetnumber,bool isoffset)
        {
            // The snapshot must be a deep copy because the items in targetInfo are edited in
            // place; a shallow copy would change along with them and leave Undo nothing to
            // restore.
            DatavarinfoBeforeReplaceBuff = ObjectClone.DeepClone<List<DataVarInfo>>(targetInfo);
            // The caller's list itself is kept, so the command edits the same DataVarInfo objects
            // the caller holds.
            datavarinfos = targetInfo;
            devidbuff = devid;
            devdbidbuff = devdbid;
            regtypebuff = regtype;
            addrbuff = addr;
            stanobuff = stano;
            offsetNumber = offsetnumber;
            isOffset = isoffset;
            replacemode = 0;
        }

        //标签直接替换构造
        public DatavarReplaceCmd(List<DataVarInfo> targetInfo, string labelname, LabelUsedType labeltype, int devid = 0)
        {
            DatavarinfoBeforeReplaceBuff = ObjectClone.DeepClone<List<DataVarInfo>>(targetInfo);
            datavarinfos =targetInfo;
            labelnamebuff = labelname;
            labeltypebuff = labeltype;
            replaceDevid = devid;
            replacemode = 1;
        }

        //要替换的变量集合
        List<DataVarInfo> datavarinfos;
        /// <summary>
        /// Applies the stored parameters again on every call. An Excute after Undo starts from the
        /// restored values, but two calls with no Undo between them add an offset twice.
        /// </summary>
        public override void  Excute()
        {
            if (replacemode == 0)
            {
                foreach (var item in datavarinfos)
                {
                    ReplaceDatavarContentNormal(item);
                }
            }
            else if (replacemode == 1)
            {
                foreach (var item in datavarinfos)
                {
                    ReplaceDatavarContentLabel(item);
                }
            }

            foreach (var item in datavarinfos)
            {
                // Each item's window number is registered as changed, so that page counts as
                // modified.
                Hmi.Project.ProjectManager.Ins.RegisterChangedPage(item.WinNo, false);
            }
            //刷新变量页面
            if (GlobalAction.Ins.ExpandVarInfoEvent != null)
            {
                GlobalAction.Ins.ExpandVarInfoEvent();
            }
        }

        /// <summary>
        /// 替换当前所选择图元通讯变量
        /// </summary>
        private void ReplaceDatavarContentNormal(DataVarInfo dataVarInfo)
        {
            dataVarInfo.DevId = devidbuff;
            dataVarInfo.DBId = devdbidbuff;
            dataVarInfo.RegType = regtypebuff;

            // The limits come from the new database and register type, not the item's old ones, so
            // offsets are clamped to the target register's range.
            int maxaddr = Hmi.Project.Control.ProjectControl.Instance.ProjectPortVarControl.GetRegMaxAddr(devdbidbuff, regtypebuff);
            int minaddr = Hmi.Project.Control.ProjectControl.Instance.ProjectPortVarControl.GetRegMinAddr(devdbidbuff, regtypebuff);

            if (isOffset == false)
            {
                dataVarInfo.Addr = addrbuff;
            }
            else
            {
                // Out-of-range results are clamped, not wrapped. With min 0, max 100 and offset
                // 10, address 95 becomes 100 and address 50 becomes 60; with offset -10, address 5
                // becomes 0.
                if (dataVarInfo.Addr + offsetNumber > maxaddr)
                {
                    dataVarInfo.Addr = maxaddr;
                }
                else if (dataVarInfo.Addr + offsetNumber < minaddr)
                {
                    dataVarInfo.Addr = minaddr;
                }
                else
                {
                    dataVarInfo.Addr += offsetNumber;
                }
            }
            dataVarInfo.StaNo = stanobuff;
            // An explicit replacement drops any label binding, so the item no longer follows a
            // label.
            dataVarInfo.UsedLabelType = LabelUsedType.None;
            dataVarInfo.UsedLabelName = string.Empty;

            // This uses the DevId and RegType just written, so the bit index is checked against
            // the new register's width.
            short regdatatype = Hmi.Project.Control.ProjectControl.Instance.ProjectDeviceControl.GetRegDataType(dataVarInfo.DevId, dataVarInfo.RegType);
            // For a bit variable, Addr2 is the bit index: an unset index (-1) becomes 0 and a
            // too-large one is cut to the top bit. For example, 20 in a Word register becomes 15
            // and in a Byte register becomes 7. Unlisted register types leave Addr2 as it is.
            if (dataVarInfo.DataType == (short)Project.Enums.VarDataTypes.Bit)
            {
                //替换了位类型的通讯变量时，reg类型为位时，addr2=-1，非位类型时，判断addr2大小进行取值
                switch ((Project.Enums.VarDataTypes)regdatatype)
                {
                    case Project.Enums.VarDataTypes.Bit:
                        dataVarInfo.Addr2 = -1;
                        break;
                    case Project.Enums.VarDataTypes.Byte:
                        {
                            if (dataVarInfo.Addr2 == -1) dataVarInfo.Addr2 = 0;
                            else if (dataVarInfo.Addr2 > 7) dataVarInfo.Addr2 = 7;
                        }
                        break;
                    case Project.Enums.VarDataTypes.Word:
                        {
                            if (dataVarInfo.Addr2 == -1) dataVarInfo.Addr2 = 0;
                            else if (dataVarInfo.Addr2 > 15) dataVarInfo.Addr2 = 15;     
                        }
                        break;
                    case Project.Enums.VarDataTypes.DWord:
                        {
                            if (dataVarInfo.Addr2 == -1) dataVarInfo.Addr2 = 0;
                            else if (dataVarInfo.Addr2 > 31) dataVarInfo.Addr2 = 31;
                        }
                        break;
                    case Project.Enums.VarDataTypes.DDWord:
                        {
                            if (dataVarInfo.Addr2 == -1) dataVarInfo.Addr2 = 0;
                            else if (dataVarInfo.Addr2 > 63) dataVarInfo.Addr2 = 63;
                        }
                        break;
                    default:
                        break;
                }
            }
            else
            {
                //替换了非位类型的通讯变量时，addr2=-1
                dataVarInfo.Addr2 = -1;
            }

            // Runs once per item. Each handler is read into a local so that the null check and the
            // call use the same delegate.
            var f1 = GlobalAction.Ins.OnPrjEditHandler;
            if (f1 != null)
            {
                f1(true);
            }
            var f2 = GlobalAction.Ins.OnComplieHandler;
            if (f2 != null)
            {
                f2(true);
            }

        }

        /// <summary>
        /// 替换当前所选择图元与标签绑定的通讯变量
        /// </summary>
        private void ReplaceDatavarContentLabel(DataVarInfo datavarinfo)
        {
            // Name and type are written before the lookup, so an item stays bound to the label
            // even when no variable is found and the method returns early.
            datavarinfo.UsedLabelName = labelnamebuff;
            datavarinfo.UsedLabelType = labeltypebuff;
            DataVarLabel dataVarLabel = null;
            // Each label type has its own lookup; UsedPouLabel also goes through the user-label
            // lookup, and any other type leaves dataVarLabel null.
            if (labeltypebuff == LabelUsedType.UsedUserLabel) //与用户标签绑定
            {
                dataVarLabel = Hmi.Project.Control.ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(labelnamebuff);
            }
            else if (labeltypebuff == LabelUsedType.UsedSystemLabel) //与系统标签绑定
            {
                dataVarLabel = Hmi.Project.Control.ProjectControl.Instance.ProjectPortVarControl.GetSystemLabelByName(labelnamebuff);
            }
            else if (labeltypebuff == LabelUsedType.UsedCodeSysLabel) //与codesys内部变量绑定
            {
                // A missing node yields null through ?., which the check below handles.
                dataVarLabel = Hmi.Project.Control.ProjectControl.Instance.ProjectPortVarControl.GetCodeSysByNode(labelnamebuff, replaceDevid)?.VarInfo;
            }
            else if (labeltypebuff == LabelUsedType.UsedPouLabel) //与标签绑定
            {
                dataVarLabel = Hmi.Project.Control.ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(labelnamebuff);
            }
            else if (labeltypebuff == LabelUsedType.OmronEIPLabel) //与欧姆龙变量绑定
            {
                dataVarLabel = Hmi.Project.Control.ProjectControl.Instance.ProjectPortVarControl.GetOmronVarLabel(labelnamebuff, replaceDevid);
            }
            // With nothing to copy, the address fields keep their old values and the edit and
            // compile handlers are not called.
            if (dataVarLabel == null || dataVarLabel.DataVar == null)
                return;
            datavarinfo.DevId = dataVarLabel.DataVar.DevId;
            datavarinfo.DBId = dataVarLabel.DataVar.DBId;
            datavarinfo.StaNo = dataVarLabel.DataVar.StaNo;
            datavarinfo.RegType = dataVarLabel.DataVar.RegType;
            datavarinfo.Addr = dataVarLabel.DataVar.Addr;
            //与标签绑定,数值类型判断
            if (datavarinfo.Addr2 >= 0)
            {
                if (dataVarLabel.DataVar.DataType == (short)Project.Enums.VarDataTypes.Bit)
                {
                    datavarinfo.Addr2 = -1;
                }
            }
            // Unlike explicit mode, label mode also takes Count, DataType and DataFmt from the
            // label's variable.
            datavarinfo.Count = dataVarLabel.DataVar.Count;
            datavarinfo.DataType = dataVarLabel.DataVar.DataType;
            datavarinfo.DataFmt = dataVarLabel.DataVar.DataFmt;

            var f1 = GlobalAction.Ins.OnPrjEditHandler;
            if (f1 != null)
            {
                f1(true);
            }
            var f2 = GlobalAction.Ins.OnComplieHandler;
            if (f2 != null)
            {
                f2(true);
            }
        }

        public override void Undo()
        {
            // Pairs items with snapshots by position, so it relies on the list not being
            // reordered, grown or shrunk since construction.
            for (int i = 0; i < datavarinfos.Count; i++)
            {
                ResetDatavarContext(datavarinfos[i], DatavarinfoBeforeReplaceBuff[i]);    
                Hmi.Project.ProjectManager.Ins.RegisterChangedPage(datavarinfos[i].WinNo, false);
            }


                
            //刷新变量页面
            if (GlobalAction.Ins.ExpandVarInfoEvent != null)
            {
                GlobalAction.Ins.ExpandVarInfoEvent();
            }
        }

        /// <summary>
        /// Copies back every field that either replace path writes, including the label binding, so
        /// both modes are undone by this one routine.
        /// </summary>
        private void ResetDatavarContext(DataVarInfo dataVarInfocurrent, DataVarInfo dataVarInfoBeforeReplace)
        {
            dataVarInfocurrent.DevId = dataVarInfoBeforeReplace.DevId;
            dataVarInfocurrent.DBId = dataVarInfoBeforeReplace.DBId;
            dataVarInfocurrent.StaNo = dataVarInfoBeforeReplace.StaNo;
            dataVarInfocurrent.RegType = dataVarInfoBeforeReplace.RegType;
            dataVarInfocurrent.Addr = dataVarInfoBeforeReplace.Addr;
            dataVarInfocurrent.Addr2 = dataVarInfoBeforeReplace.Addr2;
            dataVarInfocurrent.Count = dataVarInfoBeforeReplace.Count;
            dataVarInfocurrent.DataType = dataVarInfoBeforeReplace.DataType;
            dataVarInfocurrent.DataFmt = dataVarInfoBeforeReplace.DataFmt;
            dataVarInfocurrent.UsedLabelName = dataVarInfoBeforeReplace.UsedLabelName;
            dataVarInfocurrent.UsedLabelType = dataVarInfoBeforeReplace.UsedLabelType;

            var f1 = GlobalAction.Ins.OnPrjEditHandler;
            if (f1 != null)
            {
                f1(true);
            }
            var f2 = GlobalAction.Ins.OnComplieHandler;
            if (f2 != null)
            {
                f2(true);
            }
        }
    }

} 
