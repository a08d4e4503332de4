/*
 * Manages a project's labels and the data variables that controls bind to. It adds, renames and
 * deletes user labels, filters and groups labels by device, register type and screen, and turns
 * OmronEIPLabel entries into DataVarLabel objects. Storage and lookups go through the
 * ProjectPortVarDAO that the constructor builds from the project's PortVarsInfo; register limits
 * come from ProjectDataBase and device data from ProjectControl.Instance. CopyDataVar and
 * GetDataVars shift addresses and bit positions by an offset, clamping or carrying at register
 * bounds according to the kind of label. HandleDataVar rebinds a variable to its label and device,
 * and falls back to device point 0 with a register chosen by GetRegInfo when the device no longer
 * matches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Hmi.Project.Var;
using Hmi.Project.DAO;
using Hmi.Project.Modules.FormDisplayUnit;
using Hmi.BaseTool;
using Hmi.Project.Modules;
using Hmi.Project.Enums;
using Hmi.Project.ControlInterface;
using Hmi.OBVITEC.Core.Tool;

namespace Hmi.Project.Control
{
    //工程数据表管理控制类
    public class ProjectPortVarControl
    {
        #region 用户标签
        /// <summary>
        /// 增加用户标签
        /// </summary>
        /// <param name="ResultMessage">结果信息</param>
        /// <param name="dataVarLabel">标签</param>
        /// <returns></returns>
        public bool AddNewUserLabel(out string ResultMessage, Hmi.Project.Var.DataVarLabel dataVarLabel)
        {
            // The checks run in order: first an empty name, then a duplicate name. ResultMessage
            // is assigned on every return path, as the out parameter requires. The label reaches
            // the DAO only after both checks pass.
            if (String.IsNullOrEmpty(dataVarLabel.LabelName))
            {
                ResultMessage = LanguageHelper.Ins.GetValueFromText("名称不能为空");
                return false;
            }
            // Only the user label names are searched here, through ContainsUserLabelName; system
            // label names are not part of this check.
            if (ProjectPortVarDAO.ContainsUserLabelName(dataVarLabel.LabelName))
            {
                ResultMessage = LanguageHelper.Ins.GetValueFromText("不能建立重复名字的标签");
                return false;
            }

            ProjectPortVarDAO.AddDataVarLabel(dataVarLabel);

            ResultMessage = LanguageHelper.Ins.GetValueFromText("添加成功");
            return true;
        }

        /// <summary>
        /// This overload replaces the label's whole DataVar and returns false only when the old
        /// name is unknown. Unlike the longer overload, it does no reference checks and leaves
        /// every variable that already points at the label unchanged.
        /// </summary>
        public bool ChangeLabelAttribute(String beforelabelname, DataVarInfo newdatavarinfo)
        {
            if (!ProjectPortVarDAO.ContainsUserLabelName(beforelabelname))
            {
                return false;
            }


            // The assignment goes to the object that the DAO returns, so the stored label changes
            // without any further save call.
            ProjectPortVarDAO.GetUserLabelByName(beforelabelname).DataVar = newdatavarinfo;
            return true;
        }


        /// <summary>
        /// 修改用户标签
        /// </summary>
        /// <param name="beforelabelname">标签名称</param>
        /// <param name="newNameOrDescription">属性</param>
        /// <param name="updatemode">修改什么 0=名称 1=描述</param>
        public bool ChangeLabelAttribute(String beforelabelname, String newNameOrDescription, out string resultMessage, int updatemode = 0,bool isRegTypeChange =false, DataVarInfo newdatavarinfo = null)
        {
            // resultMessage stays empty on the early false return for an unknown name, so callers
            // cannot count on a message whenever the result is false.
            resultMessage = string.Empty;
            if (!ProjectPortVarDAO.ContainsUserLabelName(beforelabelname))
            {
                return false;
            }

            DataVarLabel dataVarLabel = ProjectPortVarDAO.GetUserLabelByName(beforelabelname);

            // updatemode 0 renames the label and can push new location data into the variables
            // that reference it. updatemode 1 only replaces Description. Any other value changes
            // nothing but still returns true.
            if (updatemode == 0)
            {
                // A new name equal to the old name passes this test. Such a call can still push
                // newdatavarinfo into the referencing variables and re-key the dictionary under
                // the same name.
                if (newNameOrDescription != beforelabelname && ProjectPortVarDAO.ContainsUserLabelName(newNameOrDescription))
                {
                    resultMessage = LanguageHelper.Ins.GetValueFromText("不能建立重复名字的标签");
                    return false;
                }
                // References are looked up with device id -1. A null list is treated as "no
                // control uses this label", and in that case the type checks and the propagation
                // loop are both skipped.
                List<LabelRefMessage> lbMessages = ProjectPortVarDAO.GetLabelRefMessage(beforelabelname, -1);
                if (lbMessages != null)
                {
                    // While any control references the label, a switch between word, bit and
                    // string is refused outright, whatever newdatavarinfo holds.
                    if (isRegTypeChange)
                    {
                        resultMessage = LanguageHelper.Ins.GetValueFromText("存在控件已使用该标签，请勿修改字/位/字符串");
                        return false;
                    }
                    if(newdatavarinfo!= null)
                    {
                        // A referenced label must keep its DataType, DataFmt and Count. For
                        // example, a label with Count 2 that is being edited to Count 4 is refused
                        // here while a control still uses it.
                        if ( dataVarLabel.DataVar.DataType!= newdatavarinfo.DataType|| dataVarLabel.DataVar.DataFmt!=newdatavarinfo.DataFmt
                            || dataVarLabel.DataVar.Count != newdatavarinfo.Count)
                        {
                            resultMessage = LanguageHelper.Ins.GetValueFromText("存在控件已使用该标签，请勿修改数据类型与寄存器数");
                            return false;
                        }
                    }

                    // For each window and control that references the label, every variable of
                    // that control is scanned. Only variables bound to this user label by its old
                    // name are rewritten; other variables on the same control stay as they are.
                    foreach (LabelRefMessage labelRefMessage in lbMessages)
                    {
                        foreach (var item in ProjectPortVarDAO.GetDataVarsByWinNoAndCtrlName(labelRefMessage.Winid, labelRefMessage.CtrlName))
                        {
                            if (item.VarInfo != null && item.VarInfo.UsedLabelType == LabelUsedType.UsedUserLabel && item.VarInfo.UsedLabelName == beforelabelname)
                            {
                                // The referencing variable takes the new name before the
                                // dictionary is re-keyed below, so references and key stay in step
                                // once the method returns true.
                                item.VarInfo.UsedLabelName = newNameOrDescription;
                                if(newdatavarinfo!=null)
                                {
                                    // Only location fields are copied: DBId, StaNo, RegType, Addr,
                                    // Addr2 and the offset variable. DataType, DataFmt and Count
                                    // are not copied, because the check above already required
                                    // them to be equal.
                                    item.VarInfo.DBId = newdatavarinfo.DBId;
                                    item.VarInfo.StaNo = newdatavarinfo.StaNo;
                                    item.VarInfo.RegType= newdatavarinfo.RegType;
                                    item.VarInfo.Addr= newdatavarinfo.Addr;
                                    item.VarInfo.Addr2= newdatavarinfo.Addr2;
                                    if (newdatavarinfo.OffsetDataVar != null)
                                    {
                                        // The offset variable is passed through BaseVar.Clone
                                        // instead of being assigned directly. A null offset in
                                        // newdatavarinfo clears the reference's offset as well.
                                        item.VarInfo.OffsetDataVar = Var.BaseVar.Clone(newdatavarinfo.OffsetDataVar) as DataVarInfo;
                                    }
                                    else
                                    {
                                        item.VarInfo.OffsetDataVar = null;
                                    }
                                }
                            }
                        }
                    }                      
                }

                // The old key is removed before the label is renamed and re-added. A new name that
                // another label already uses was rejected above.
                Dictionary<string, DataVarLabel> dicAllDataVarLabel = ProjectPortVarDAO.GetAllUserLabelDic();
                dicAllDataVarLabel.Remove(beforelabelname);
                dataVarLabel.LabelName = newNameOrDescription;
                // Dictionary.Add throws on an existing key, so removing the old key first is also
                // what lets a rename to the same name succeed.
                dicAllDataVarLabel.Add(dataVarLabel.LabelName, dataVarLabel);
            }
            else if (updatemode == 1)
            {
                // A description change has no uniqueness or reference checks; it only writes the
                // label's Description.
                dataVarLabel.Description = newNameOrDescription;
            }


            return true;
        }

        /// <summary>
        /// 删除用户标签
        /// </summary>
        /// <param name="LabelName">标签名称</param>
        public bool RemoveUserLabel(String LabelName)
        {
            // The DAO's result is passed straight through. No reference check is done here, so a
            // label that controls still use can be deleted through this call.
            return ProjectPortVarDAO.DeleteDataVarLabel(LabelName);

        }


        /// <summary>
        /// 删除所有用户标签
        /// </summary>
        public void RemoveAllUserLabel()
        {
            // Clears every user label through the DAO; no reference check or confirmation is done
            // at this level.
            ProjectPortVarDAO.DeleteAllDataVarLabel();
        }

        /// <summary>
        /// 根据设备编号检查设备的用户标签
        /// </summary>
        /// <param name="deviceIDs"></param>
        public void CheckDeviceLabels(List<int> deviceIDs)
        {
            // The device id list is handed to the DAO as is; this method returns nothing, so any
            // outcome of the check stays inside the DAO.
            ProjectPortVarDAO.CheckAllDeviceLabels(deviceIDs);
        }
        #endregion

        #region 获取标签

        /// <summary>
        /// 根据设备名称和变量类型过滤出标签
        /// </summary>
        /// <param name="datasorce">数据库中的标签</param>
        /// <param name="deviceName">设备名称</param>
        /// <param name="regTypeName">变量类型 如果为全部则只是设备</param>
        /// <returns></returns>        
        private List<DataVarLabel> GetLabelByDeviceNameAndRegType(List<DataVarLabel> datasorce, string deviceName, int devdbid, string regTypeName)
        {
            // A new ProjectDataBase is created on every call and is used only to resolve a
            // register type name into its number.
            ProjectDataBase projectDataBase = new ProjectDataBase();


            // The device name is compared with the untranslated literal. In that case the caller's
            // own list instance comes back, not a copy, so changes to the result also change the
            // source.
            if (deviceName == "全部")
            {
                return datasorce;
            }

            // With every register type selected, labels are kept when their DBId equals devdbid;
            // register type and device point are not compared.
            if (regTypeName == "全部")
            {
                short regType = Convert.ToInt16(projectDataBase.GetRegTypeByRegNameAndDevId(regTypeName, devdbid));

                return datasorce.Where((Label) =>
                {
                    return (Label.DataVar.DBId == devdbid);
                }
                ).ToList();
            }
            else
            {
                // The device point is found by name. An unknown name yields a new empty list
                // rather than null.
                var dbdev = ProjectControl.Instance.ProjectDeviceControl.GetPrjDevByName(deviceName);
                if (dbdev == null)
                    return new List<DataVarLabel>();

                // Convert.ToInt16 throws OverflowException if the database returns a value outside
                // the short range.
                short regType = Convert.ToInt16(projectDataBase.GetRegTypeByRegNameAndDevId(regTypeName, devdbid));

                return datasorce.Where((Label) =>
                {
                    // A label is kept only when all three match: database id, register type number
                    // and the device point's ID.
                    return (Label.DataVar.DBId == devdbid) && (Label.DataVar.RegType == regType) && Label.DataVar.DevId == dbdev.ID;
                }
                ).ToList();
            }
        }

        /// <summary>
        /// 根据画面筛选出标签
        /// </summary>
        /// <param name="datasorce">数据库中的标签</param>
        /// <param name="winNoStr">画面号</param>
        /// <returns></returns>
        private List<DataVarLabel> GetLabelByWinNo(List<DataVarLabel> datasorce, string winNoStr)
        {
            // The two special entries are compared with their translated text. Either one returns
            // the source list instance unchanged.
            if (winNoStr == LanguageHelper.Ins.GetValueFromText("全部") || winNoStr == LanguageHelper.Ins.GetValueFromText("自定义"))
            {
                return datasorce;
            }
            else
            {
                // int.Parse throws FormatException for a string that is not an integer, so only
                // integer strings reach the filter. The result of the parse is discarded, and
                // ContainsWindowNo parses the string again.
                int.Parse(winNoStr);
                {
                    return datasorce.Where((Label) =>
                    {
                        return ContainsWindowNo(winNoStr, Label);
                    }
                    ).ToList();
                }
            }

        }

        /// <summary>
        /// The integer overload skips parsing. Each label's reference list is fetched once per
        /// label, so the cost grows with the number of labels.
        /// </summary>
        private List<DataVarLabel> GetLabelByWinNo(List<DataVarLabel> datasorce, int winno)
        {
            return datasorce.Where((Label) =>
            {
                return ContainsWindowNo(winno, Label);
            }
            ).ToList();

        }

        /// <summary>
        /// 获取所有用户标签
        /// </summary>
        public List<DataVarLabel> GetAllUserLabel()
        {
            return ProjectPortVarDAO.GetAllUserLabel();
        }

        /// <summary>
        /// 获取所有用户标签
        /// </summary>
        public Dictionary<string, DataVarLabel> GetAllUserLabelDic()
        {
            return ProjectPortVarDAO.GetAllUserLabelDic();
        }

        /// <summary>
        /// The flag is passed unchanged to the DAO overload; what it selects is decided there.
        /// </summary>
        public List<DataVarLabel> GetAllUserLabel(bool syncMQTT)
        {
            return ProjectPortVarDAO.GetAllUserLabel(syncMQTT);
        }

        /// <summary>
        /// 根据id获取
        /// </summary>
        /// <param name="dev"></param>
        /// <returns></returns>
        public List<DataVarLabel> GetUserLabelById(int dev)
        {
            // The int is handed to the DAO as the lookup key; the list that comes back is returned
            // as is.
            return ProjectPortVarDAO.GetUserLabelById(dev);
        }

        /// <summary>
        /// 获取所有系统标签
        /// </summary>
        /// <returns></returns>
        public List<DataVarLabel> GetAllSystemLabel()
        {
            return ProjectPortVarDAO.GetAllSystemLabel();
        }

        /// <summary>
        /// 获取所有系统标签
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, DataVarLabel> GetAllSystemLabelDic()
        {
            return ProjectPortVarDAO.GetAllSystemLabelDic();
        }


        /// <summary>
        /// 以名字查找标签
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public DataVarLabel GetUserLabelByName(String name)
        {
            // Returns the DAO result unchanged; other methods here, such as GetDataVars and
            // HandleDataVar, treat a null result as "label no longer exists".
            return ProjectPortVarDAO.GetUserLabelByName(name);
        }


        /// <summary>
        /// 以名字查找标签
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public DataVarLabel GetSystemLabelByName(String name)
        {
            // Delegates to the DAO. HandleDataVar and GetDataVars use a null result to drop a
            // system label binding.
            return ProjectPortVarDAO.GetSystemLabelByName(name);
        }    

        /// <summary>
        /// 按设备名称与寄存器类型获取用户标签
        /// </summary>
        /// <param name="devicename">设备类型</param>
        /// <param name="devdbid">设备数据库id</param>
        /// <param name="regTypeName">寄存器类型名称</param>
        /// <returns></returns>
        public List<DataVarLabel> GetUserLabelByDeviceNameAndRegType(String devicename, int devdbid, String regTypeName)
        {
            // Loads the full user label list and narrows it with the private device and register
            // filter.
            return GetLabelByDeviceNameAndRegType(ProjectPortVarDAO.GetAllUserLabel(), devicename, devdbid, regTypeName);
        }

        /// <summary>
        /// 根据画面筛选出用户标签
        /// </summary>
        /// <param name="winNoStr"></param>
        /// <returns></returns>
        public List<DataVarLabel> GetUserLabelByWinNo(String winNoStr)
        {
            // Loads the full user label list and applies the string window filter, so a
            // non-integer string other than the two special entries makes int.Parse throw.
            return GetLabelByWinNo(ProjectPortVarDAO.GetAllUserLabel(), winNoStr);
        }

        /// <summary>
        /// The full list is loaded once and filtered for each window number in turn, and the
        /// results are concatenated without removing duplicates. For winnos {1, 2}, a label used on
        /// both windows appears twice. An empty array gives an empty list.
        /// </summary>
        public List<DataVarLabel> GetUserLabelByWinNo(params int[] winnos)
        {
            var returns = new List<DataVarLabel>();
            List<DataVarLabel> alllistlabel = ProjectPortVarDAO.GetAllUserLabel();
            foreach (var win in winnos)
            {
                var listLabel = GetLabelByWinNo(alllistlabel, win);
                returns.AddRange(listLabel);
            }
            return returns;
        }

        /// <summary>
        /// 根据画面筛选出系统标签
        /// </summary>
        /// <param name="winNoStr"></param>
        /// <returns></returns>
        public List<DataVarLabel> GetSystemLabelByWinNo(String winNoStr)
        {
            // Uses the same window filter as GetUserLabelByWinNo, applied to system labels
            // instead.
            return GetLabelByWinNo(ProjectPortVarDAO.GetAllSystemLabel(), winNoStr);
        }

        public IEnumerable<IGrouping<string, DataVarLabel>> GroupLabelByDevice(List<DataVarLabel> dataSorce)
        {
            // GroupBy runs lazily, so each device lookup happens only when the groups are
            // enumerated. Labels of different device points that share a DevName fall into one
            // group.
            return dataSorce.GroupBy((label) =>
            {
                return ProjectControl.Instance.ProjectDeviceControl.GetPrjPointById(label.DataVar.DevId).DevName;
            });
        }

        public Dictionary<string, List<DataVarLabel>> GroupLabelByScreen(List<DataVarLabel> dataSorce,string winNo  = "全部")
        {

            // Keys are window ids as strings, plus one fixed key for labels without any reference.
            // A label referenced from windows 3 and 5 lands in both lists, and the Contains checks
            // keep it at most once per list even when it has several references in the same
            // window.
            Dictionary<string, List<DataVarLabel>> dataScreensLabel = new Dictionary<string, List<DataVarLabel>>();

            foreach (var item in dataSorce)
            {

                DataVarInfo datainfo = item.DataVar;

                List<LabelRefMessage> messageRefCollection = GetLabelRefMessage(item);


                if (messageRefCollection == null)
                {

                    // Both branches end the same way: the bucket is created if it is missing, and
                    // the label is then added unless it is already there.
                    if (dataScreensLabel.ContainsKey("无画面"))
                    {
                        if (!dataScreensLabel["无画面"].Contains(item))
                        {
                            dataScreensLabel["无画面"].Add(item);
                        }
                    }
                    else
                    {
                        dataScreensLabel.Add("无画面", new List<DataVarLabel>());
                        if (!dataScreensLabel["无画面"].Contains(item))
                        {
                            dataScreensLabel["无画面"].Add(item);
                        }
                    }

                }
                else
                {

                    foreach (var message in messageRefCollection)
                    {
                        // The window id is turned into a string so that window buckets and the
                        // fixed no-screen key can share one string-keyed dictionary.
                        string winID = message.Winid.ToString();

                        if (dataScreensLabel.ContainsKey(winID))
                        {
                            if (!dataScreensLabel[winID].Contains(item))
                            {
                                dataScreensLabel[winID].Add(item);
                            }
                        }
                        else
                        {
                            dataScreensLabel.Add(winID, new List<DataVarLabel>());
                            if (!dataScreensLabel[winID].Contains(item))
                            {
                                dataScreensLabel[winID].Add(item);
                            }
                        }


                    }
                }

            }


            return dataScreensLabel;
        }

        [Obsolete("此方法应弃用，数据大时展开内存太高")]
        public List<DataVarLabel> GetALLCodeSysLabels(int addrMode, int devID = -1)
        {
            List<DataVarLabel> labels = new List<DataVarLabel>();
            // With devID -1, every device point whose IsCodeSysDevice is set is expanded, and each
            // root found is expanded in full with LoadALLLabels. Devices without a root add
            // nothing.
            if (devID == -1)
            {
                var prjpoints = ProjectControl.Instance.ProjectDeviceControl.GetAllPrjPointDevices().Where((x) => x.IsCodeSysDevice);

                if (prjpoints != null && prjpoints.Count() > 0)
                {
                    foreach (var dev in prjpoints)
                    {
                        CodeSysVarLabel root = ProjectPortVarDAO.GetCodeSysVarLabel(dev.ID);
                        if (root != null)
                        {
                            labels.AddRange(root.LoadALLLabels());
                        }
                    }
                }
            }
            else
            {
                CodeSysVarLabel root = ProjectPortVarDAO.GetCodeSysVarLabel(devID);
                if (root != null)
                {
                    labels.AddRange(root.LoadALLLabels());
                }
            }

            // addrMode 1 keeps IsBit labels, 2 keeps IsByte and 4 keeps IsString. Any other value,
            // including 0 or 3, returns every loaded label unfiltered.
            if (addrMode == 1)
            {
                return labels.Where((x) => x.IsBit).ToList();
            }

            if (addrMode == 2)
            {
                return labels.Where((x) => x.IsByte).ToList();
            }

            if (addrMode == 4)
            {
                return labels.Where((x) => x.IsString).ToList();
            }
            return labels;
        }

        /// <summary>
        /// 支持按设备ID获取
        /// </summary>
        /// <param name="devID">仅展开此设备下的标签 如果设置成-1 则展开所有CodeSys设备</param>
        /// <returns></returns>
        public List<CodeSysVarLabel> GetALLCodeSysLabels(int devID = -1)
        {
            // The device selection matches the obsolete overload, but LoadAllWithoutExpand is used
            // and no addrMode filter is applied.
            List<CodeSysVarLabel> labels = new List<CodeSysVarLabel>();
            if (devID == -1)
            {
                var prjpoints = ProjectControl.Instance.ProjectDeviceControl.GetAllPrjPointDevices().Where((x) => x.IsCodeSysDevice);

                if (prjpoints != null && prjpoints.Count()>0)
                {
                    foreach (var dev in prjpoints)
                    {
                        CodeSysVarLabel root = ProjectPortVarDAO.GetCodeSysVarLabel(dev.ID);
                        if (root != null)
                        {
                            labels.AddRange(root.LoadAllWithoutExpand());
                        }
                    }
                }
            }
            else
            {
                CodeSysVarLabel root = ProjectPortVarDAO.GetCodeSysVarLabel(devID);
                if (root != null)
                {
                    labels.AddRange(root.LoadAllWithoutExpand());
                }
            }
            return labels;
        }


        /// <summary>
        /// 按照node路径获取codesysroot 下面的标签
        /// </summary>
        /// <param name="node">格式为 1/a/b/c </param>
        /// <param name="devID"></param>
        /// <returns></returns>
        public Var.CodeSysVarLabel GetCodeSysByNode(String node, int devID)
        {
            // This method never returns null: a lookup that fails gives a new empty
            // CodeSysVarLabel. Callers such as GetDataVars and CopyDataVar therefore test
            // ParentNode, not only null, to notice a missing node.
            CodeSysVarLabel label = ProjectPortVarDAO.GetCodeSysByNode(node, devID);
            if (label != null)
                return label;
            else
                return new CodeSysVarLabel();//防止返回null 导致外面不得不进行判断
        }


        /// <summary>
        /// 返回最上级的codesys标签
        /// </summary>
        /// <param name="devID"></param>
        /// <returns></returns>
        public Var.CodeSysVarLabel GetCodeSysRoot(int devID)
        {
            // The DAO result is passed through unchanged, without the empty-label substitute that
            // GetCodeSysByNode uses.
            return ProjectPortVarDAO.GetCodeSysVarLabel(devID);
        }


        public bool RemoveCodeSysLabel(String LabelName, int devID)
        {
            // Delegates to the DAO by name and device id and returns its result.
            return ProjectPortVarDAO.DeleteCodeSysLabel(LabelName, devID);
        }


        /// <summary>
        /// Each OmronEIPLabel is converted in list order by ConvertOmronEIPLabel, so the result has
        /// exactly as many entries as GetALLOmronLabels returned.
        /// </summary>
        public List<DataVarLabel> GetALLOmronVarLabels(int addrMode, int devID = -1)
        {
            List<DataVarLabel> res = new List<DataVarLabel>();
            var lbls = GetALLOmronLabels(addrMode, devID);
            foreach (var lbl in lbls)
            {

                DataVarLabel label = ConvertOmronEIPLabel(lbl);

                res.Add(label);


            }
            return res;
        }

        public DataVarLabel ConvertOmronEIPLabel(OmronEIPLabel lbl)
        {
            if (lbl == null)
            {
                return null;
            }


            // The label's DeviceID is resolved to a device point, whose ID, DbID and StaNo fill
            // the address fields below.
            PrjDev dev = ProjectControl.Instance.ProjectDeviceControl.GetPrjPointById(lbl.DeviceID);
            DataVarLabel label = new DataVarLabel();
            {
                // The node name becomes both LabelName and UsedLabelName, so the variable refers
                // back to the label by node name. ReadWriteable is set to 0, Addr to 0 and Addr2
                // to -1, the value used elsewhere in this class for "no bit position".
                label.Description = lbl.Desc;
                label.ReadWriteable = 0;
                label.LabelName = lbl.NodeName;
                label.LabelType = lbl.TypeClass;

                // The factory only picks the starting shape: Bit, Byte or, for everything else,
                // Word. DataType and DataFmt are then overwritten from the source label.
                if (lbl.DataType == VarDataTypes.Bit)
                {
                    label.DataVar = DataVarInfo.BitVar(0, 0);
                }
                else if (lbl.DataType == VarDataTypes.Byte)
                {
                    label.DataVar = DataVarInfo.ByteVar(0);
                }
                else
                {
                    label.DataVar = DataVarInfo.WordVar(0);
                }

                label.DataVar.DataType = (Int16)lbl.DataType;
                label.DataVar.DataFmt = (Int16)lbl.DataFmt;

                label.DataVar.UsedLabelType = LabelUsedType.OmronEIPLabel;
                label.DataVar.UsedLabelName = lbl.NodeName;
                label.DataVar.IsAllowFraming = true;
                label.DataVar.Addr = 0;
                label.DataVar.Addr2 = -1;
                label.DataVar.DevId = (short)dev.ID;
                label.DataVar.DBId = (short)dev.DbID;
                label.DataVar.StaNo = dev.StaNo;
                // Count is 1 for Bit. Otherwise it is the type's numeric value divided by 2, so a
                // type value of 8 gives Count 4.
                label.DataVar.Count = (short)(lbl.DataType == VarDataTypes.Bit ? 1 : ((short)lbl.DataType / 2));
            }
            return label;
        }


        /// <summary>
        /// Devices are chosen as in the CodeSys methods, using IsOmronEIP instead. Here addrMode 0
        /// means no filter, and any other value must equal ShortDataType exactly.
        /// </summary>
        public List<OmronEIPLabel> GetALLOmronLabels(int addrMode, int devID = -1)
        {
            List<OmronEIPLabel> labels = new List<OmronEIPLabel>();
            if (devID == -1)
            {
                var prjpoints = ProjectControl.Instance.ProjectDeviceControl.GetAllPrjPointDevices().Where((x) => x.IsOmronEIP);

                if (prjpoints != null && prjpoints.Count() > 0)
                {
                    foreach (var dev in prjpoints)
                    {
                        List<OmronEIPLabel> root = ProjectPortVarDAO.GeOmronLabels(dev.ID);
                        if (root != null)
                        {
                            labels.AddRange(root);
                        }
                    }
                }
            }
            else
            {

                List<OmronEIPLabel> root = ProjectPortVarDAO.GeOmronLabels(devID);
                if (root != null)
                {
                    labels.AddRange(root);
                }

            }


            if (addrMode != 0)
            {
                labels = labels.Where((x) => x.ShortDataType == addrMode).ToList();
            }
            return labels;
        }

        public OmronEIPLabel GetOmronEIPByNode(String node, int devID)
        {
            List<OmronEIPLabel> labels = ProjectPortVarDAO.GeOmronLabels(devID);
            if (labels == null||labels.Count==0)
            {
                return null;
            }

            // An indexed node such as "Arr[3]" is split on the brackets into "Arr", "3" and an
            // empty tail. The second piece is the index. If TryParse fails, the index is left at
            // 0.
            if (StringHelper.IsContainsArray(node))
            {
                String[] strs = node.Split(new char[] { '[', ']' });
                String nodeName = strs[0];
                int.TryParse(strs[1], out int nodename);
                OmronEIPLabel lbl = labels.FirstOrDefault((x) => x.NodeName == nodeName);
                // An indexed lookup succeeds only when the label exists, its TypeClass matches
                // _matchRule, and the index lies within MinRange..MaxRange. For example, "Arr[12]"
                // against a range of 0..9 returns null.
                if (lbl == null || !StringHelper.IsMatch(lbl.TypeClass, _matchRule) || nodename < lbl.MinRange || nodename > lbl.MaxRange)
                {
                    return null;
                }
                return lbl;
            }
            else
            {
                // A plain node name needs an exact NodeName match; no range check is done.
                return labels.FirstOrDefault((x) => x.NodeName == node);
            }
        }

        /// <summary>
        /// Resolves a node as GetOmronEIPByNode does, but returns a converted DataVarLabel. Null
        /// comes back when the device has no labels or the node does not match.
        /// </summary>
        public DataVarLabel GetOmronVarLabel(string node, int devID)
        {
            List<OmronEIPLabel> labels = ProjectPortVarDAO.GeOmronLabels(devID);
            if (labels == null || labels.Count == 0)
            {
                return null;

            }

            if (StringHelper.IsContainsArray(node))
            {
                String[] strs = node.Split(new char[] { '[', ']' });
                String nodeName = strs[0];
                int.TryParse(strs[1], out int nodename);
                OmronEIPLabel lbl = labels.FirstOrDefault((x) => x.NodeName == nodeName);

                if (lbl == null || !StringHelper.IsMatch(lbl.TypeClass, _matchRule) || nodename < lbl.MinRange || nodename > lbl.MaxRange)
                {
                    return null;
                }
                else
                {
                    DataVarLabel dataVarLabel = ConvertOmronEIPLabel(lbl);
                    // The converted label keeps the bare NodeName as its name, so for "Arr[3]" the
                    // index survives only as DataVar.Addr = 3.
                    dataVarLabel.DataVar.Addr = nodename;
                    return dataVarLabel;
                }
            }
            else
            {
                OmronEIPLabel omronLabel = labels.FirstOrDefault((x) => x.NodeName == node);
                return ConvertOmronEIPLabel(omronLabel);
            }
        }

        /// <summary>
        /// Picks the first label whose ShortDataType equals addrMode. For a range array TypeClass,
        /// the label is pointed at its first index: NodeName "Arr" with MinRange 2 becomes
        /// "Arr[2]", with Addr 2 and UsedLabelName set to match.
        /// </summary>
        public DataVarLabel GetFirstOmronVarLabel(int devID, int addrMode)
        {
            List<OmronEIPLabel> labels = ProjectPortVarDAO.GeOmronLabels(devID);
            if (labels == null || labels.Count == 0)
            {
                return null;
            }

            OmronEIPLabel lbl = labels.FirstOrDefault((x) => x.ShortDataType == addrMode);
            if (lbl == null)
            {
                return null;
            }


            DataVarLabel dataVarLabel = ConvertOmronEIPLabel(lbl);
            if(StringHelper.IsMatch(lbl.TypeClass, _matchRule))
            {
                dataVarLabel.DataVar.Addr = lbl.MinRange;
                dataVarLabel.LabelName += $"[{lbl.MinRange}]";
                dataVarLabel.DataVar.UsedLabelName = dataVarLabel.LabelName;
            }

            return dataVarLabel;
        }


        public bool RemoveOmronLabel(String LabelName, int devID)
        {
            // The node is resolved first. A name that does not resolve hands null to
            // DeletOmronLabel, and the DAO's answer is returned.
            OmronEIPLabel toDelLbl = GetOmronEIPByNode(LabelName, devID);
            return ProjectPortVarDAO.DeletOmronLabel(toDelLbl, devID);
        }

        #endregion

        #region Pou 标签
        /// <summary>
        /// 支持按设备ID获取
        /// </summary>
        /// <param name="devID">仅展开此设备下的标签 如果设置成-1 则展开所有Pou设备</param>
        /// <returns></returns>
        public List<PouLabel> GetALLPouLabels(int devID = -1)
        {
            // Only a specific device id is expanded here. devID -1 returns an empty list, unlike
            // GetALLCodeSysLabels, where -1 means every device. Each root's LoadAllWithoutExpand
            // results are appended in order.
            List<PouLabel> labels = new List<PouLabel>();
            if (devID != -1)
            {
                List<PouLabel> roots = ProjectPortVarDAO.GetPouLabel(devID);
                if (roots != null)
                {
                    foreach (PouLabel root in roots)
                    {
                        labels.AddRange(root.LoadAllWithoutExpand());
                    }

                }

            }
            return labels;
        }

        /// <summary>
        /// 按照node路径获取codesysroot 下面的标签
        /// </summary>
        /// <param name="node">格式为 1/a/b/c </param>
        /// <param name="devID"></param>
        /// <returns></returns>
        public PouLabel GetPouLabelByNode(String node, int devID)
        {


            // The DAO result is returned as is, without the empty-label substitute that
            // GetCodeSysByNode uses.
            return ProjectPortVarDAO.GetPouLabelByNode(node, devID);


        }

        #endregion

        #region 判断或其他操作

        /// <summary>
        /// 从一个字符串中判断是否包含此label使用的windowno
        /// </summary>
        /// <param name="winNoStr">画面号</param>
        /// <param name="label">标签</param>
        /// <returns></returns>
        public bool ContainsWindowNo(String winNoStr, DataVarLabel label)
        {
            int winno;
            // A window string that does not parse as an integer gives false. Otherwise the result
            // is true as soon as any reference has that Winid.
            if (int.TryParse(winNoStr, out winno))
            {
                List<LabelRefMessage> list = GetLabelRefMessage(label);

                if (list != null)
                {
                    foreach (LabelRefMessage message in list)
                    {
                        if (message.Winid == winno)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 从一个字符串中判断是否包含此label使用的windowno
        /// </summary>
        /// <param name="winNoStr">画面号</param>
        /// <param name="label">标签</param>
        /// <returns></returns>
        public bool ContainsWindowNo(int winNo, DataVarLabel label)
        {

            // Same test as the string overload, minus the parsing. A null reference list counts as
            // "not used on this window".
            List<LabelRefMessage> list = GetLabelRefMessage(label);

            if (list != null)
            {
                foreach (LabelRefMessage message in list)
                {
                    if (message.Winid == winNo)
                    {
                        return true;
                    }
                }
            }


            return false;
        }

        /// <summary>
        /// 从一个字符串中判断是否包含此label使用的控件
        /// </summary>
        /// <param name="ctrlName">控件名称</param>
        /// <param name="label">标签</param>
        /// <returns></returns>
        public bool ContainsCtrl(String ctrlName, DataVarLabel label)
        {
            // The control name match is exact and case-sensitive, and a reference in any window
            // counts.
            List<LabelRefMessage> list = GetLabelRefMessage(label);

            if (list != null)
            {
                foreach (LabelRefMessage message in list)
                {
                    if (message.CtrlName == ctrlName)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 判断用户标签中是否存在此名称
        /// </summary>
        /// <param name="name">标签名</param>
        /// <returns>是否存在</returns>
        public bool ContainsUserLabelName(String name)
        {

            // Searches user labels only; ContainsSystemLabelName is the separate check for system
            // labels.
            return ProjectPortVarDAO.ContainsUserLabelName(name);
        }


        /// <summary>
        /// 判断系统标签中是否存在此名称
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool ContainsSystemLabelName(String name)
        {
            return ProjectPortVarDAO.ContainsSystemLabelName(name);
        }


        /// <summary>
        /// 判断此标签是否被引用
        /// </summary>
        /// <param name="label"></param>
        /// <returns></returns>
        public bool ContainsLabelUsed(DataVarLabel label)
        {
            // Both overloads delegate to the DAO; the label object and the name variant may use
            // different lookups there.
            return ProjectPortVarDAO.ContainsLabelUsed(label);
        }

        /// <summary>
        /// 判断此标签是否被引用
        /// </summary>
        /// <param name="labelname"></param>
        /// <returns></returns>
        public bool ContainsLabelUsed(string labelname)
        {
            return ProjectPortVarDAO.ContainsLabelUsed(labelname);
        }

        /// <summary>
        /// 获取标签的引用关系
        /// </summary>
        /// <param name="label">标签</param>
        /// <param name="deviceId">设备号 可以不设置</param>
        /// <returns></returns>
        public List<LabelRefMessage> GetLabelRefMessage(DataVarLabel label, int deviceId = -1)
        {
            // deviceId defaults to -1, the same value that ChangeLabelAttribute and the name
            // overload pass.
            return ProjectPortVarDAO.GetLabelRefMessage(label, deviceId);
        }

        /// <summary>
        /// 获取标签的引用关系
        /// </summary>
        /// <param name="labelname">标签</param>
        /// <returns></returns>
        public List<LabelRefMessage> GetLabelRefMessage(string labelname)
        {
            return ProjectPortVarDAO.GetLabelRefMessage(labelname, -1);
        }

        /// <summary>
        /// Asks the DAO to rebuild its reference data. Callers that read GetLabelRefMessage right
        /// after editing controls depend on this having run.
        /// </summary>
        public void RefreshLabelRefMessage()
        {
            ProjectPortVarDAO.RefreshLabelRefMessage();
        }

        public void ClearAllLabels()
        {
            // Delegates wholesale to the DAO; which label kinds are cleared is decided there.
            ProjectPortVarDAO.ClearAllLabels();
        }

        #endregion


        #region 标签和变量分离用


        public static void LabelToLocal(ref DataVarInfo varInfo)
        {
            // Turns a label-bound variable into a plain local one on device 0 with address 0. A
            // bit taken from inside a word (Addr2 > -1) becomes a plain Bit with Addr2 -1 before
            // RegType is chosen, so it gets RegType 0 rather than 2. A Byte becomes a Word with
            // Count 2.
            varInfo.UsedLabelType = LabelUsedType.NoUsedLabel;
            varInfo.UsedLabelName = String.Empty;
            varInfo.Addr = 0;
            varInfo.DevId = 0;
            varInfo.DBId = 0;
            varInfo.StaNo = 0;
            varInfo.CodesysCount = 0;
            varInfo.CodeSysType = 0;
            if (varInfo.Addr2 > -1)
            {
                varInfo.DataType = (short)VarDataTypes.Bit;
                varInfo.Addr2 = -1;
            }
            varInfo.RegType = (Int16)(varInfo.DataType == (short)VarDataTypes.Bit ? 0 : 2);
            if (varInfo.DataType == (short)VarDataTypes.Byte)
            {
                varInfo.DataType = (short)VarDataTypes.Word;
                varInfo.Count = 2;
            }
        }
        #endregion

        #region 数据表控制



        /// <summary>
        /// Set only by the constructor; every storage operation in this class goes through this
        /// DAO.
        /// </summary>
        private ProjectPortVarDAO ProjectPortVarDAO { get; set; }
        /// <summary>
        /// Maps a device id, stored as a boxed short, to a Hashtable of register Rid to RegName.
        /// Hashtable compares boxed keys by type as well as value, so lookups must use a short key;
        /// an int with the same value does not match.
        /// </summary>
        Hashtable devRegCache = new Hashtable();


        /// <summary>
        /// 构造动态数据的控制器
        /// </summary>
        public ProjectPortVarControl(HMIProject hMIProject)
        {

            // The DAO must exist before RefreshDevRegCache runs, because the refresh reads the
            // device points through it.
            ProjectPortVarDAO = new ProjectPortVarDAO(hMIProject.PortVarsInfo);
            RefreshDevRegCache();
        }

        public void RefreshDevRegCache()
        {
            // The cache is emptied and rebuilt from every point. Points sharing a DevId are loaded
            // once because of the ContainsKey guard.
            devRegCache.Clear();
            foreach (var dev in ProjectPortVarDAO.GetPoints())
            {
                InitDevRegCache(dev.Value.DevId);
            }

        }

        void InitDevRegCache(short devid)
        {
            if(devRegCache.ContainsKey(devid))
            {
                return;
            }
            var db = new ProjectDataBase();
            List<OuterDeviceRegInfo> regs = db.GetOuterDeviceRegInfos(devid);
            // No entry is added when the database returns null or an empty list, so such a device
            // is queried again each time it appears during a refresh.
            if (regs != null && regs.Count > 0)
            {
                var data = new Hashtable();
                devRegCache.Add(devid, data);
                foreach (OuterDeviceRegInfo item in regs)
                {
                    // Hashtable.Add throws ArgumentException if two register entries of one device
                    // share an Rid.
                    data.Add(item.Rid, item.RegName);
                }
            }
        }


        /// <summary>
        /// 更新数据标签id和数据标签信息
        /// </summary>
        /// <param name="vid">数据标签id</param>
        /// <param name="info">数据标签信息</param>
        /// <returns>更新后的数据id</returns>
        [Obsolete]
        public DataVarId UpdateDataVar(DataVarId vid, DataVarInfo info)
        {
            // Passes the id and info straight to the DAO and returns the id it gives back.
            return ProjectPortVarDAO.UpdateDataVar(vid, info);
        }


        /// <summary>
        /// 添加一个新的数据标签
        /// </summary>
        /// <param name="info">数据标签信息</param>
        /// <returns>数据标签id</returns>
        [Obsolete]
        public DataVarId AddDataVar(DataVarInfo info)
        {
            // An empty control name throws. RequestDataVarIDRef relies on this exception to report
            // false.
            if (string.IsNullOrEmpty(info.CtrlName))
            {
                throw new Exception(LanguageHelper.Ins.GetValueFromText("寄存器名称为空"));
            }
            // The DAO fills the info in and returns the new id.
            return ProjectPortVarDAO.FillDataVarInfoNull(info);
        }

        [Obsolete]
        public DataVarId FillDataVarInfoByVid(DataVarInfo dataVarInfo, int vid)
        {
            // Delegates to the DAO with the given vid and returns the resulting id.
            return ProjectPortVarDAO.FillDatavarInfoById(dataVarInfo, vid);
        }
        [Obsolete]
        public void RemoveDataVar(DataVarId vid)
        {
            // Removes the single variable by id through the DAO.
            ProjectPortVarDAO.RemoveDataVar(vid);
        }

        public void RemoveDataVarByWinId(int winId)
        {
            // Removes all variables of one window through the DAO.
            ProjectPortVarDAO.RemoveDataVarByWinId(winId);
        }


        /// <summary>
        /// 拷贝一个数据标签
        /// </summary>
        /// <param name="winno">画面号</param>
        /// <param name="ctrlName">拷贝后的控件名</param>
        /// <param name="vid">数据标签id</param>
        /// <returns>拷贝后的数据标签id</returns>
        [Obsolete]
        public DataVarId CopyDataVar(int winno, string ctrlName, DataVarId vid)
        {
            // An offset of 0 and a segment of 0 make a plain copy. The copy's CtrlName is then set
            // on the stored object returned by GetDataVar.
            DataVarId newId = ProjectPortVarDAO.CopyDataVar(winno, ctrlName, vid, 0, 0);
            ProjectPortVarDAO.GetDataVar(newId).CtrlName = ctrlName;
            return newId;
        }
        /// <summary>
        /// 拷贝一个修改offset的数据标签
        /// </summary>
        /// <param name="winno">画面号</param>
        /// <param name="ctrlName">拷贝后的控件名</param>
        /// <param name="vid">数据标签id</param>
        /// <returns>拷贝后的数据标签id</returns>
        [Obsolete]
        public DataVarId CopyDataVar(int winno, string ctrlName, DataVarId vid, int offsetDatavar, int segmentNumber)
        {
            // The same as the plain copy, except that the offset and segment values are forwarded
            // to the DAO.
            DataVarId newId = ProjectPortVarDAO.CopyDataVar(winno, ctrlName, vid, offsetDatavar, segmentNumber);
            ProjectPortVarDAO.GetDataVar(newId).CtrlName = ctrlName;
            return newId;
        }


        [Obsolete]
        public void CopyDataVar(String ctrlname, int winno, List<DataVarIdRef> newvars, List<DataVarIdRef> vars, int offsetnumber, int segmentnumber)
        {
            // The loop runs over newvars.Count and indexes vars by the same position, so vars
            // needs at least as many entries. A null or empty source leaves the matching new entry
            // unchanged.
            for (int i = 0; i < newvars.Count; i++)
            {
                if (vars[i] != null && !vars[i].IsEmpty)
                {
                    newvars[i].VarID = CopyDataVar(winno, ctrlname, vars[i].VarID, offsetnumber, segmentnumber);
                    newvars[i].UsedWindowNumber = winno;
                    newvars[i].UsedCtrlName = ctrlname;
                    // Each copy logs the old and new VID so that a copied reference can be traced
                    // back to its source.
                    HMIService.Logging.Info(string.Format("拷贝datavar:旧vid{0},新vid{1}", vars[i].VarID.VID, newvars[i].VarID.VID));
                }
            }
        }

        /// <summary>
        /// 拷贝数据标签
        /// </summary>
        /// <param name="newvars">新数据标签</param>
        /// <param name="offsetNumber">偏移量</param>
        /// <param name="segmentNumber">分段</param>
        /// <param name="isNoCarryAllow">同一寄存器之间没有进位 且同一个vid可能被不同的控件引用：比如opcserver中的items因此这里我们专门判断一下 对于同一寄存器类型全都拷贝为null时这个地方要注意！</param>
        public void CopyDataVar(List<DataVarIdRef> newvars, int offsetNumber, int segmentNumber, bool isNoCarryAllow = false)
        {
            // Each reference's VarInfo is changed in place. The handling depends on UsedLabelType:
            // CodeSys labels move along their parent array, Pou and Omron labels clamp within
            // their label, and everything else moves by register address within register limits.
            foreach (DataVarIdRef newVar in newvars)
            {


                if (newVar.IsEmpty)
                    continue;

                DataVarInfo varInfo = newVar.VarInfo;

                //pou类型不同有所区别
                if (varInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel)
                {
                    // A CodeSys reference moves only when it has a label name and the offset is
                    // nonzero. The resolved label also needs a parent node, because the
                    // neighbouring element is found through that parent.
                    if (!String.IsNullOrWhiteSpace(varInfo.UsedLabelName) && offsetNumber != 0)
                    {
                        Var.CodeSysVarLabel codelabel = ProjectControl.Instance.ProjectPortVarControl.GetCodeSysByNode(varInfo.UsedLabelName, varInfo.DevId);
                        if (codelabel != null && codelabel.ParentNode != null)
                        {
                            // In word mode (segment 0), only multi-array element names move, to
                            // the element offsetNumber places away. If GetNextLabel finds nothing,
                            // the reference stays where it was.
                            if (segmentNumber == 0 && StringHelper.IsMatchMutiArrayNode(codelabel.NodeName))
                            {
                                if (codelabel.ParentNode.IsArrayOrString && codelabel.ParentNode.Ranges.Count != 0)
                                {
                                    var nextlabel = codelabel.ParentNode.GetNextLabel(codelabel.NodeName, offsetNumber);
                                    if (nextlabel?.VarInfo != null)
                                    {
                                        varInfo.UsedLabelName = nextlabel.VarInfo.LabelName;
                                        varInfo.Addr = nextlabel.VarInfo.DataVar.Addr;
                                    }
                                }
                            }
                            else if (segmentNumber == 1)
                            {
                                // For a CodeSys bit reference inside a word, Addr2 + offsetNumber
                                // is split into whole elements and a remainder. With typeBits = 16,
                                // Addr2 = 10 and offsetNumber = 9, the reference moves one array
                                // element ahead and Addr2 becomes 3.
                                VarDataTypes type = (VarDataTypes)varInfo.DataType;
                                int typeBits = ProjectPortVarDAO.GetTypeLens(type);
                                int offset = varInfo.Addr2 + offsetNumber;
                                if (offset >= typeBits || offset < 0)
                                {
                                    // For a negative offset the element step is a floor division.
                                    // With typeBits 16 and offset -3 the step is (-3 + 1 - 16) /
                                    // 16 = -1, and the line below then turns Addr2 into 13.
                                    var nextlabel = codelabel.ParentNode.GetNextLabel(codelabel.NodeName, offset >= 0 ? offset / typeBits : (offset + 1 - typeBits) / typeBits);
                                    if (nextlabel?.VarInfo != null)
                                    {
                                        varInfo.UsedLabelName = nextlabel.VarInfo.LabelName;
                                        varInfo.Addr = nextlabel.VarInfo.DataVar.Addr;
                                    }
                                    offset = ((offset % typeBits) + typeBits) % typeBits;
                                }

                                // When the offset is already in range, only the bit position
                                // changes and the element stays the same.
                                varInfo.Addr2 = offset;
                            }

                        }
                    }
                }
                else if (varInfo.UsedLabelType == LabelUsedType.UsedPouLabel)
                {
                    OuterDeviceRegInfo dev = ProjectControl.Instance.ProjectPortVarControl.GetOutReginfo(varInfo.DBId, varInfo.RegType);
                    if (!String.IsNullOrWhiteSpace(varInfo.UsedLabelName) && offsetNumber != 0)
                    {
                        // Pou labels are resolved through the user label table by name. The
                        // label's DataType decides the bit width used for the clamp below.
                        var lbl = ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(varInfo.UsedLabelName);
                        if (segmentNumber == 1 && !varInfo.IsBool && lbl != null)
                        {
                            Int16 type = lbl.DataVar.DataType;

                            // Enum.Parse on the numeric text gives the enum value with that
                            // number, even when no named member has it.
                            VarDataTypes vtype = (VarDataTypes)Enum.Parse(typeof(VarDataTypes), type.ToString());
                            int typeBits = ProjectPortVarDAO.GetTypeLens(vtype);
                            int offset = varInfo.Addr2 + offsetNumber;
                            // The position is clamped to 0..typeBits-1. For example, with typeBits = 16,
                            // Addr2 = 10 and offset 9 the result is 15, not a carry into the next
                            // element.
                            if (offset >= typeBits - 1)
                            {
                                varInfo.Addr2 = typeBits - 1;
                            }
                            else if (offset < 0)
                            {
                                varInfo.Addr2 = 0;
                            }
                            else
                            {
                                varInfo.Addr2 = offset;
                            }
                        }
                        // Addr itself is not changed in this branch; RawAddr is only kept equal to
                        // it.
                        varInfo.RawAddr = varInfo.Addr;

                    }
                }
                else if (varInfo.UsedLabelType == LabelUsedType.OmronEIPLabel)
                {
                    // Only indexed names such as "Arr[3]" are shifted. The new index is the start
                    // index plus the offset, clamped to 0..MaxRange, so "Arr[3]" with offset 2 and
                    // MaxRange 9 becomes "Arr[5]".
                    if (!String.IsNullOrWhiteSpace(varInfo.UsedLabelName) && offsetNumber != 0)
                    {
                        var lbl = ProjectControl.Instance.ProjectPortVarControl.GetOmronVarLabel(varInfo.UsedLabelName, varInfo.DevId);
                        if (lbl != null)
                        {
                            var source = ProjectControl.Instance.ProjectPortVarControl.GetOmronEIPByNode(varInfo.UsedLabelName, varInfo.DevId);
                            if (StringHelper.IsMatch(varInfo.UsedLabelName, "\\[\\d{1,}\\]"))
                            {

                                int startnodename = lbl.DataVar.Addr, currentNodename = 0;
                                currentNodename = startnodename + offsetNumber;
                                if (currentNodename < 0)
                                {
                                    currentNodename = 0;
                                }
                                else if (currentNodename > source.MaxRange)
                                {
                                    currentNodename = source.MaxRange;
                                }

                                varInfo.UsedLabelName = source.NodeName + $"[{currentNodename}]";
                                varInfo.Addr = startnodename;
                            }
                        }
                    }
                }
                else
                {
                    // Offsets are zeroed unless the variable is unbound with AllowOffset set, or
                    // is a Pou word-register bit. A user label variable that fails IsPouWordRegBit
                    // therefore never moves. After this, the bounds below only clamp its current
                    // address.
                    if (!((varInfo.UsedLabelType == LabelUsedType.NoUsedLabel) && varInfo.AllowOffset) && (!IsPouWordRegBit(varInfo)))
                    {
                        offsetNumber = 0;
                        segmentNumber = 0;
                    }

                    if (IsWordRegBitMode(varInfo))//当bit/byte/word都是按照word引用时，addr是word的地址，addr2指的是位地址
                    {
                        // In word-bit mode with segment 0, the word address moves within
                        // GetRegMinAddr..GetRegMaxAddr for the DBId and RegType. Pou word bits
                        // keep their address in this mode.
                        if (segmentNumber == 0)
                        {
                            if (!IsPouWordRegBit(varInfo))
                            {
                                int maxaddr = ProjectControl.Instance.ProjectPortVarControl.GetRegMaxAddr(varInfo.DBId, varInfo.RegType);
                                int minaddr = ProjectControl.Instance.ProjectPortVarControl.GetRegMinAddr(varInfo.DBId, varInfo.RegType);
                                if (varInfo.Addr + offsetNumber > maxaddr)
                                {
                                    varInfo.Addr = maxaddr;
                                }
                                else if (varInfo.Addr + offsetNumber < minaddr)
                                {
                                    varInfo.Addr = minaddr;
                                }
                                else
                                {
                                    varInfo.Addr += offsetNumber;
                                }
                            }
                        }
                        else if (segmentNumber == 1)
                        {
                            int typeBits = 0;
                            VarDataTypes type = VarDataTypes.Word;
                            if (IsPouWordRegBit(varInfo))
                            {
                                // For Pou word-register bits, the position is limited by the width
                                // of the referenced user label's type, not by the register. It is
                                // clamped to 0..typeBits-1 and never carries into another address.
                                OuterDeviceRegInfo dev = ProjectControl.Instance.ProjectPortVarControl.GetOutReginfo(varInfo.DBId, varInfo.RegType);
                                var lbl = ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(varInfo.UsedLabelName);
                                Int16 usedLabelTypeNumber = lbl.DataVar.DataType;

                                type = (VarDataTypes)Enum.Parse(typeof(VarDataTypes), usedLabelTypeNumber.ToString());
                                typeBits = ProjectPortVarDAO.GetTypeLens(type);
                                int offset = varInfo.Addr2 + offsetNumber;
                                if (offset >= typeBits - 1)
                                {
                                    varInfo.Addr2 = typeBits - 1;
                                }
                                else if (offset < 0)
                                {
                                    varInfo.Addr2 = 0;
                                }
                                else
                                {
                                    varInfo.Addr2 = offset;
                                }
                            }
                            else
                            {
                                // A missing register for the DBId and RegType pair stops the whole
                                // batch copy with an exception that names both values.
                                OuterDeviceRegInfo dev = ProjectControl.Instance.ProjectPortVarControl.GetOutReginfo(varInfo.DBId, varInfo.RegType);
                                if (dev == null)
                                {
                                    throw new Exception(String.Format(LanguageHelper.Ins.GetValueFromText("批量复制时无法找到dbid={0},regtype={1}的数据"), varInfo.DBId, varInfo.RegType));
                                }
                                // The register's DataType text is parsed as a member name.
                                // Enum.Parse throws if that text is not a VarDataTypes name.
                                type = (VarDataTypes)Enum.Parse(typeof(VarDataTypes), dev.DataType);
                                typeBits = ProjectPortVarDAO.GetTypeLens(type);
                                int offset =varInfo.Addr2 + offsetNumber;
                                var devOfPoint = ProjectControl.Instance.ProjectDeviceControl.GetPrjPointById(varInfo.DevId);
                                // 暂时只有sim 特别处理
                                if (isNoCarryAllow && (devOfPoint.DbID == 2 || devOfPoint.DbID == 15))
                                {
                                    // On these two device DB ids with isNoCarryAllow set, the
                                    // position is clamped to 0..typeBits-1 and the word address is
                                    // never changed.
                                    if (offset >= typeBits - 1)
                                    {
                                        varInfo.Addr2 = typeBits - 1;
                                    }
                                    else if (offset < 0)
                                    {
                                        varInfo.Addr2 = 0;
                                    }
                                    else
                                    {
                                        varInfo.Addr2 = offset;
                                    }
                                }
                                //正数向后偏移
                                else if (offset >= typeBits)
                                {
                                    // Forward carry. With typeBits = 16, Addr = 100 and offset = 20,
                                    // addrCarry = 1 and remainder = 4, so the result is address 101,
                                    // bit 4.
                                    int addrCarry = offset / typeBits;
                                    int remainder = offset % typeBits;
                                    //虽然此时int会溢出，但是实际上不会发生这种问题，least有限制
                                    long nextAddr = varInfo.Addr + addrCarry;
                                    // If the carried address would pass the register's last
                                    // address, it stops at that address and takes the last
                                    // position typeBits - 1 instead of the remainder.
                                    if (nextAddr > dev.GetAddrMax(true))
                                    {
                                        offset = typeBits - 1;
                                        nextAddr = dev.GetAddrMax(true);
                                    }
                                    else
                                    {
                                        offset = remainder;
                                    }
                                    // Addr is updated before Addr2, and the final position is
                                    // never below 0.
                                    varInfo.Addr = (int)nextAddr;
                                    varInfo.Addr2 = Math.Max(offset, 0);
                                }
                                //负数向前偏移
                                else if (offset < 0)
                                {
                                    // Backward carry with floor division. If GetTypeLens gives typeBits
                                    // = 16 and offset = -3, addrCarry = (-3 + 1 - 16) / 16 = -1 and
                                    // remainder = 13, so the reference lands on bit 13 of the
                                    // previous address. An offset of -17 gives addrCarry = -2 and
                                    // remainder = 15.
                                    int addrCarry = (offset + 1 - typeBits) / typeBits;
                                    // The double modulo keeps the remainder in 0..typeBits-1 even
                                    // though C# % keeps the sign of the dividend. For example, -3
                                    // % 16 is -3, and (-3 + 16) % 16 = 13.
                                    int remainder = ((offset % typeBits) + typeBits) % typeBits;//c#没有取模 这里是按照java写的
                                    int nextaddr = varInfo.Addr + addrCarry;
                                    // If moving back would pass address 0, both the address and
                                    // the bit position stop at 0. Addr 0 with offset -3 gives
                                    // address 0, bit 0.
                                    if (nextaddr < 0)
                                    {
                                        offset = 0;
                                    }
                                    else
                                    {
                                        offset = remainder;
                                    }
                                    //虽然此时int会溢出，但是实际上不会发生这种问题，least有限制
                                    varInfo.Addr = Math.Max(nextaddr, 0);
                                    varInfo.Addr2 = offset;
                                }


                                else
                                {
                                    // No carry is needed here because 0 <= offset < typeBits, so only
                                    // the position inside the same address changes.
                                    varInfo.Addr2 = Math.Max(offset, 0);
                                }

                            }
                        }
                    }
                    else
                    {
                        // Outside word-bit mode, the last start address is lowered so that a value
                        // spanning several register units still fits. The register is looked up by
                        // DevId here, while the word-bit branch uses DBId.
                        int buttomLimit = ProjectControl.Instance.ProjectDeviceControl.GetRegDataType(varInfo.DevId, varInfo.RegType);
                        OuterDeviceRegInfo prjreg = ProjectControl.Instance.ProjectDeviceControl.GetReg(varInfo.DevId, varInfo.RegType);
                        int maxLimit = (int)prjreg.GetAddrMax(true);

                        if (buttomLimit == 1 && varInfo.DataType != (short)VarDataTypes.Bit)
                        {
                            // On a register whose unit type value is 1, a non-bit value spans 8
                            // units per Count. Count 2 lowers maxLimit by 15.
                            maxLimit -= 8 * varInfo.Count - 1;
                        }
                        else
                        {
                            int datatypeNum = varInfo.DataType;
                            // DataType values above 32 are divided by 32 before the unit count is
                            // taken, so 128 becomes 4.
                            if (datatypeNum > 32)
                            {
                                datatypeNum = datatypeNum / 32;
                            }
                            // The number of register units the value spans, for example DataType 8
                            // on a register whose type value is 4 gives 2. The last start address
                            // is then moved back by unitCount - 1.
                            int unitCount = datatypeNum / buttomLimit;
                            if (unitCount > 0)
                            {
                                maxLimit -= unitCount - 1;
                            }
                        }

                        // The shifted address is clamped into MinAddr..maxLimit. Addr 98 plus
                        // offset 5 with maxLimit 100 gives 100.
                        int currentaddr = varInfo.Addr + offsetNumber;
                        if (currentaddr > maxLimit)
                        {
                            currentaddr = maxLimit;
                        }
                        else if (currentaddr < prjreg.MinAddr)
                        {
                            currentaddr = prjreg.MinAddr;
                        }
                        varInfo.Addr = currentaddr;
                    }

                    // RawAddr is set from Addr in every non-label branch, including the cases
                    // where the offset was zeroed.
                    varInfo.RawAddr = varInfo.Addr;
                }

            }
        }

        /// <summary>
        /// 通过数据标签id获取数据标签信息
        /// </summary>
        /// <param name="id">数据标签id</param>
        /// <returns>数据标签信息</returns>
        public DataVarInfo GetDataVarInfoByID(DataVarIdRef id)
        {
            // Null and empty references both give null, so callers such as GetUsedWinNoByIdRef
            // need only one test.
            if (id == null || id.IsEmpty)
            {
                return null;
            }
            else
            {
                return id.VarInfo;
            }
        }

        /// <summary>
        /// 通过数据标签id获取数据标签信息
        /// </summary>
        /// <param name="varID">数据标签id</param>
        /// <returns>数据标签信息</returns>
        [Obsolete("已经过时", true)]
        public DataVarInfo GetDataVarInfoByID(DataVarId varID)
        {
            // Marked obsolete with error set, so any call to this overload fails to compile.
            return ProjectPortVarDAO.GetDataVar(varID);
        }


        public List<DataVarInfo> GetDataVarInfo(Predicate<DataVarInfo> predicate)
        {

            // List.FindAll returns a new list, so removing from the result leaves the DAO's list
            // as it is, while the DataVarInfo objects themselves are shared.
            return ProjectPortVarDAO.GetAllDataVarInfos().FindAll(predicate);
        }

        public List<DataVarInfo> GetAllDataVarInfos()
        {
            return ProjectPortVarDAO.GetAllDataVarInfos();
        }


        /// <summary>
        /// 遍历所有的shape
        /// </summary>
        /// <returns></returns>
        public IEnumerable<DataVarInfo> EnumlateAllShapesDatavarInfo()
        {
            // This is a lazy iterator over every page shape. UnionShape children are visited one
            // level deep, and each shape that exposes IGetAllDatavarIdRefs yields the VarInfo of
            // every reference in order.
            foreach (var shape in ProjectControl.Instance.ProjectPagesControl.EnumlateAllShape())
            {
                if (shape is Hmi.OBVITEC.Core.Shape.UnionShape)
                {

                    foreach (var s in (shape as Hmi.OBVITEC.Core.Shape.UnionShape).shapes)
                    {
                        if (s is IGetAllDatavarIdRefs)
                        {
                            var shapesIdrefs = (s as IGetAllDatavarIdRefs).GetAllDatavarIdRefs();
                            for (int id = 0; id < shapesIdrefs.Count; id++)
                            {

                                yield return shapesIdrefs[id].VarInfo;
                            }

                        }
                    }

                }
                else
                {
                    if (shape is IGetAllDatavarIdRefs)
                    {

                        var shapesIdrefs = (shape as IGetAllDatavarIdRefs).GetAllDatavarIdRefs();
                        for (int id = 0; id < shapesIdrefs.Count; id++)
                        {

                            yield return shapesIdrefs[id].VarInfo;
                        }


                    }
                }

            }
        }

        /// <summary>
        /// 获取所有shape的datavar
        /// </summary>
        /// <returns></returns>
        public List<DataVarInfo> GetAllShapesDatavarInfo()
        {
            // Materializes the lazy iterator, so the shapes are walked once and the result is a
            // fixed list.
            List<DataVarInfo> res = new List<DataVarInfo>();
            foreach (var s in EnumlateAllShapesDatavarInfo())
            {
                res.Add(s);
            }
            return res;
        }
        public Dictionary<Int32, WinVars> GetWinVars()
        {
            // Returns the DAO's per-window variable map, keyed by window number.
            return ProjectPortVarDAO.GetWinVars();
        }

        public void SetDataVarInfos(Int32 Varid, DataVarInfo info)
        {
            // Varid is used as a position in the DAO's list, not as a VID lookup.
            ProjectPortVarDAO.GetAllDataVarInfos()[Varid] = info;
        }


        public bool CompareDataVarsInfo(DataVarInfo dataVarInfoA, DataVarInfo dataVarInfoB)
        {
            // Compares location and format fields only: DBId, StaNo, RegType, Addr, Addr2, Count,
            // DataType and DataFmt. DevId and the label binding are ignored. Two null arguments
            // give false, yet two null OffsetDataVar values count as equal through the reference
            // test before the recursive call.
            if (dataVarInfoA == null || dataVarInfoB == null)
            {
                return false;
            }
            else
            {
                return (dataVarInfoB.DBId == dataVarInfoA.DBId &&
                    dataVarInfoB.StaNo == dataVarInfoA.StaNo &&
                    dataVarInfoB.RegType == dataVarInfoA.RegType &&
                    dataVarInfoB.Addr == dataVarInfoA.Addr &&
                    dataVarInfoB.Addr2 == dataVarInfoA.Addr2 &&
                    dataVarInfoB.Count == dataVarInfoA.Count &&
                    dataVarInfoB.DataType == dataVarInfoA.DataType &&
                    dataVarInfoB.DataFmt == dataVarInfoA.DataFmt &&
                    (dataVarInfoB.OffsetDataVar == dataVarInfoA.OffsetDataVar || CompareDataVarsInfo(dataVarInfoA.OffsetDataVar, dataVarInfoB.OffsetDataVar)));
            }
        }

        private void DeleteLabelMessage(DataVarIdRef idRef)
        {
        }



        /// <summary>
        /// 请求编辑DataVarIDRef
        /// </summary>
        /// <param name="dataVarIdRef">原来的dataVarIdRef</param>
        /// <param name="dataVarInfo">申请修改后的信息</param>
        /// <returns></returns>
        public bool RequestDataVarIDRef(DataVarIdRef dataVarIdRef, DataVarInfo dataVarInfo)
        {
            // Any exception from AddDataVar, such as the one for an empty control name, is turned
            // into false. In that case VarID keeps its previous value.
            try
            {
                dataVarIdRef.VarID = AddDataVar(dataVarInfo);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region ProjectControl移动功能

        public OuterDeviceRegInfo GetOutReginfo(short devdbid, short regtype)
        {
            var PrjDataBase = new ProjectDataBase();
            // A fresh ProjectDataBase is created for each lookup; the result may be null, which
            // CopyDataVar checks before using it.
            return PrjDataBase.GetOuterDeviceRegInfo(devdbid, regtype);
        }


        /// <summary>
        /// 根据DataVarIdRef获得引用的窗口号 这个函数为给其他类使用 并非请求数据管理类
        /// </summary>
        /// <param name="dataVarIdRef">数据编号引用</param>
        /// <returns></returns>
        public int GetUsedWinNoByIdRef(DataVarIdRef dataVarIdRef)
        {
            // -1 is the value for a missing or empty reference; otherwise the variable's own WinNo
            // is returned.
            DataVarInfo varInfo = GetDataVarInfoByID(dataVarIdRef);
            if (varInfo == null)
            {
                return -1;
            }
            else
            {
                return varInfo.WinNo;
            }

        }

        /// <summary>
        /// 根据DataVarIdRef获得引用的控件名果 这个函数为给其他类使用 并非请求数据管理类
        /// </summary>
        /// <param name="dataVarIdRef">数据编号引用</param>
        /// <returns></returns>
        public string GetUsedCtrlNameByIdRef(DataVarIdRef dataVarIdRef)
        {
            // An empty string stands for a missing or empty reference, in the same way as -1 in
            // GetUsedWinNoByIdRef.
            DataVarInfo varInfo = GetDataVarInfoByID(dataVarIdRef);
            if (varInfo == null)
            {
                return string.Empty;
            }
            else
            {
                return varInfo.CtrlName;
            }
        }


        public bool IsPouWordRegBit(DataVarInfo varInfo)
        {
            // The result is true only for a UsedUserLabel variable on a device point whose DbID is
            // 2 or 15, on a register whose unit type is not 1, with Addr2 set. The register type
            // is looked up before the label check for every variable.
            Int16 buttomLimit = ProjectControl.Instance.ProjectDeviceControl.GetRegDataType(varInfo.DevId, varInfo.RegType);
            if (varInfo.UsedLabelType == LabelUsedType.UsedUserLabel)
            {
                var devOfPoint = ProjectControl.Instance.ProjectDeviceControl.GetPrjPointById(varInfo.DevId);
                if (devOfPoint.DbID == 2|| devOfPoint.DbID == 15)
                {
                    if (buttomLimit != 1 )
                    {
                        if (varInfo.Addr2 != -1)
                        {
                            return true;
                        }

                    }
                }
            }
            return false;
        }

        public bool IsWordRegBitMode(DataVarInfo varInfo)
        {
            // For CodeSys and Omron bindings, word-bit mode means a non-bit type with a bit
            // position (Addr2 >= 0). For every other binding, it means a Bit variable on a
            // register whose unit type is not 1, or a Pou word-register bit.
            if (varInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel || varInfo.UsedLabelType == LabelUsedType.OmronEIPLabel)
            {
                return varInfo.DataType != (short)VarDataTypes.Bit && varInfo.Addr2 >= 0;
            }
            else
            {
                Int16 buttomLimit = ProjectControl.Instance.ProjectDeviceControl.GetRegDataType(varInfo.DevId, varInfo.RegType);
                if (varInfo.DataType == (short)VarDataTypes.Bit && buttomLimit != 1) //按位 且 下限类型不是位类型
                {
                    return true;
                }
                else
                {
                    return IsPouWordRegBit(varInfo);
                }
            }
        }


        /// <summary>
        /// 根据设备号和寄存器 获取该寄存器的最大地址
        /// </summary>
        /// <param name="devid"></param>
        /// <param name="regtype"></param>
        /// <returns></returns>
        public int GetRegMaxAddr(int devid, int regtype)
        {
            ProjectDataBase projectDataBase = new ProjectDataBase();

            // A fresh ProjectDataBase is created on each call. CopyDataVar calls this and
            // GetRegMinAddr once per copied variable.
            return projectDataBase.GetRegMaxAddr(devid, regtype);
        }

        /// <summary>
        /// 根据设备号和寄存器 获取该寄存器的最小地址
        /// </summary>
        /// <param name="devid"></param>
        /// <param name="regtype"></param>
        /// <returns></returns>
        public int GetRegMinAddr(int devid, int regtype)
        {
            ProjectDataBase projectDataBase = new ProjectDataBase();

            return projectDataBase.GetRegMinAddr(devid, regtype);
        }

        /// <summary>
        /// 根据基础变量生成连续的变量列表
        /// </summary>
        /// <param name="count"></param>
        /// <param name="varInfo"></param>
        /// <returns></returns>
        public DataVarInfo[] GetDataVars(int count, DataVarInfo varInfo, bool getRegister = false)
        {
            // 基础变量生成
            if (count == 0 || varInfo == null)
            {
                // A null varInfo or a count of 0 gives null. A negative count would make the array
                // allocation below throw.
                return null;
            }

            // Each branch fills the array for one binding kind. Entries that a branch skips stay
            // null.
            DataVarInfo[] dataVars = new DataVarInfo[count];
            var varInfoType = varInfo.UsedLabelType;
            switch (varInfoType)
            {
                case LabelUsedType.NoUsedLabel:
                    {
                        // A missing register resets the caller's varInfo to device 0, with RegType
                        // 0 for bits and 2 otherwise, and turns Byte into Word with Count 2. The
                        // replacement register is then looked up on device 0.
                        OuterDeviceRegInfo prjreg = ProjectControl.Instance.ProjectDeviceControl.GetReg(varInfo.DevId, varInfo.RegType);
                        if (prjreg == null)
                        {
                            LoggingService.Error($"无法找到dbid = {varInfo.DBId}, regtype = {varInfo.RegType}");
                            varInfo.DevId = 0;
                            varInfo.DBId = 0;
                            varInfo.StaNo = 0;
                            varInfo.RegType = (Int16)((varInfo.DataType == (short)VarDataTypes.Bit) ? 0 : 2);
                            prjreg = ProjectControl.Instance.ProjectDeviceControl.GetReg(0, varInfo.RegType);

                            if (varInfo.DataType == (short)VarDataTypes.Byte)
                            {
                                varInfo.DataType = (short)VarDataTypes.Word;
                                varInfo.Count = 2;
                            }
                        }

                        // The upper bound used to cap every generated address.
                        int maxAddr = (int)prjreg.GetAddrMax(true);

                        VarDataTypes vtype;
                        // If the register's DataType text does not parse, the loop is skipped and
                        // every entry stays null.
                        if (Enum.TryParse<VarDataTypes>(prjreg.DataType, out vtype))
                        {


                            // A non-bit value on a bit register spans 8 units per Count, so Count
                            // 2 moves the last start address back by 15.
                            if (vtype == VarDataTypes.Bit && varInfo.DataType != (short)VarDataTypes.Bit)
                            {
                                maxAddr -= 8 * varInfo.Count - 1;
                            }
                            else
                            {
                                Int32 datatypeNum = varInfo.DataType;//为了兼容string类型
                                if (datatypeNum > 32)
                                {
                                    datatypeNum = datatypeNum / 32;
                                }
                                // Reserves room at the end for multi-unit values. For example,
                                // DataType 8 on a register type value 4 gives unitCount 2, so maxAddr
                                // drops by 1.
                                int unitCount = datatypeNum / (Int16)vtype;
                                if (unitCount > 0)
                                {
                                    maxAddr -= unitCount - 1;
                                }

                            }
                            // Each element starts addrStep addresses after the previous one. DataType
                            // 4 on a register type value 2 gives addrStep 2, so a base address 100
                            // yields 100, 102, 104 and so on, each capped at maxAddr.
                            int addrStep = varInfo.DataType / (Int16)vtype;
                            if (addrStep == 0)
                            {
                                addrStep = 1;
                            }
                            for (int i = 0; i < count; i++)
                            {
                                dataVars[i] = varInfo.DeepClone();
                                // Addresses grow by addrStep per element and are capped at
                                // maxAddr, so near the end of a register several entries share the
                                // same address.
                                dataVars[i].Addr = Math.Min(dataVars[i].Addr + addrStep * i, maxAddr);
                            }
                        }


                    }
                    break;
                case LabelUsedType.UsedUserLabel:
                    {
                        // The label binding is removed from the caller's varInfo so that the
                        // recursion takes the plain-register path. It is not put back on varInfo,
                        // and only element 0 gets the label again, if the label still exists.
                        string oldname = varInfo.UsedLabelName;
                        varInfo.UsedLabelName = string.Empty;
                        varInfo.UsedLabelType = LabelUsedType.NoUsedLabel;

                        dataVars = GetDataVars(count, varInfo);
                        if (dataVars == null)
                        {
                            return null;
                        }

                        if (ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(oldname) != null)
                        {
                            dataVars[0].UsedLabelName = oldname;
                            dataVars[0].UsedLabelType = LabelUsedType.UsedUserLabel;
                        }
                    }
                    break;
                case LabelUsedType.UsedSystemLabel:
                    {
                        // Same pattern as the user label case, checked against the system label
                        // table instead.
                        string oldname = varInfo.UsedLabelName;
                        varInfo.UsedLabelName = string.Empty;
                        varInfo.UsedLabelType = LabelUsedType.NoUsedLabel;

                        dataVars = GetDataVars(count, varInfo);
                        if (dataVars == null)
                        {
                            return null;
                        }

                        if (ProjectControl.Instance.ProjectPortVarControl.GetSystemLabelByName(oldname) != null)
                        {
                            dataVars[0].UsedLabelName = oldname;
                            dataVars[0].UsedLabelType = LabelUsedType.UsedSystemLabel;
                        }
                    }
                    break;
                case LabelUsedType.UsedCodeSysLabel:
                    {
                        // If the node or its parent cannot be found, the variable is rebuilt as a
                        // plain Bit, Word or String that keeps Addr. The label's own flags decide
                        // the kind when it has VarInfo, and the variable's DataType decides
                        // otherwise. The result is then generated as plain registers.
                        Var.CodeSysVarLabel codeLabel = ProjectControl.Instance.ProjectPortVarControl.GetCodeSysByNode(varInfo.UsedLabelName, varInfo.DevId);
                        if (codeLabel == null || codeLabel.ParentNode == null)
                        {
                            if (codeLabel?.VarInfo?.IsBit ?? varInfo.DataType == (short)VarDataTypes.Bit)
                            {
                                varInfo = DataVarInfo.BitVar(0, varInfo.Addr);//保留addr是后面排错用的
                            }
                            else if (codeLabel?.VarInfo?.IsByte ?? (varInfo.DataType > (short)VarDataTypes.Bit && varInfo.DataType < (short)VarDataTypes.String))
                            {
                                varInfo = DataVarInfo.WordVar(varInfo.Addr, varInfo.DataType, varInfo.DataFmt);
                            }
                            else if (codeLabel?.VarInfo?.IsString ?? varInfo.DataType >= (short)VarDataTypes.String)
                            {
                                varInfo = DataVarInfo.StringVar(varInfo.Addr, varInfo.DataType, varInfo.Count);
                            }

                            varInfo.UsedLabelType = LabelUsedType.NoUsedLabel;
                            varInfo.UsedLabelName = string.Empty;
                            return GetDataVars(count, varInfo);
                        }
                        // For multi-array element names, element i is the label i places after the
                        // start, so entry 0 is the start element itself. Each entry keeps the
                        // original Addr2. Positions where GetNextLabel returns null stay null.
                        if (StringHelper.IsMatchMutiArrayNode(codeLabel.NodeName))
                        {
                            // A parent that is not an array or string, or has no ranges, cannot be
                            // stepped through, so every entry is a clone of the start.
                            if (!codeLabel.ParentNode.IsArrayOrString || codeLabel.ParentNode.Ranges.Count == 0)
                            {
                                for (int i = 0; i < count; i++)
                                {
                                    dataVars[i] = varInfo.DeepClone();
                                }
                                return dataVars;
                            }
                            for (int i = 0; i < count; i++)
                            {
                                Var.CodeSysVarLabel nextlabel = codeLabel.ParentNode.GetNextLabel(codeLabel.NodeName, i);
                                if (nextlabel != null)
                                {
                                    dataVars[i] = nextlabel.VarInfo.DataVar;
                                    //肯定是CodeSys设备
                                    dataVars[i].UsedLabelName = nextlabel.VarInfo.LabelName;
                                    dataVars[i].Addr2 = varInfo.Addr2;
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < count; i++)
                            {
                                dataVars[i] = varInfo.DeepClone();
                            }                            
                        }

                    }
                    break;
                case LabelUsedType.UsedPouLabel:
                    {
                        // Pou bindings are resolved through the user label table. If the label is
                        // gone, the variable is rebuilt as a plain value and regenerated, as in
                        // the CodeSys case.
                        var userlabel = ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(varInfo.UsedLabelName);

                        if (userlabel == null)
                        {
                            if (varInfo.DataType == (short)VarDataTypes.Bit)
                            {
                                varInfo = DataVarInfo.BitVar(0, varInfo.Addr);//保留addr是后面排错用的
                            }
                            else if (varInfo.DataType > (short)VarDataTypes.Bit && varInfo.DataType < (short)VarDataTypes.String)
                            {
                                varInfo = DataVarInfo.WordVar(varInfo.Addr, varInfo.DataType, varInfo.DataFmt);
                            }
                            else if (varInfo.DataType >= (short)VarDataTypes.String)
                            {
                                varInfo = DataVarInfo.StringVar(varInfo.Addr, varInfo.DataType, varInfo.Count);
                            }

                            varInfo.UsedLabelType = LabelUsedType.NoUsedLabel;
                            varInfo.UsedLabelName = string.Empty;
                            return GetDataVars(count, varInfo);
                        }

                        //是否使用获取reg的功能
                        if (getRegister)
                        {
                            string oldname = varInfo.UsedLabelName;
                            varInfo.UsedLabelName = string.Empty;
                            varInfo.UsedLabelType = LabelUsedType.NoUsedLabel;

                            dataVars = GetDataVars(count, varInfo);
                            if (dataVars == null)
                            {
                                return null;
                            }

                            if (ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(oldname) != null)
                            {
                                dataVars[0].UsedLabelName = oldname;
                                dataVars[0].UsedLabelType = LabelUsedType.UsedPouLabel;
                            }
                        }
                        else
                        {
                            for (int i = 0; i < count; i++)
                            {
                                dataVars[i] = varInfo.DeepClone();
                            }
                        }
                    }
                    break;
                case LabelUsedType.OmronEIPLabel:
                    {
                        // Indexed Omron names give consecutive indexes from the label's Addr,
                        // clamped to MaxRange. "Arr[3]" with count 4 and MaxRange 4 gives indexes
                        // 3, 4, 4, 4. A name that does not resolve is rebuilt as a plain value and
                        // regenerated.
                        DataVarLabel lbl = ProjectControl.Instance.ProjectPortVarControl.GetOmronVarLabel(varInfo.UsedLabelName, varInfo.DevId);
                        if (lbl != null)
                        {

                            var source = ProjectControl.Instance.ProjectPortVarControl.GetOmronEIPByNode(varInfo.UsedLabelName, varInfo.DevId);
                            if (StringHelper.IsMatch(varInfo.UsedLabelName, "\\[\\d{1,}\\]"))
                            {

                                int startnodename = lbl.DataVar.Addr, currentNodename = 0;
                                dataVars[0] = lbl.DataVar.DeepClone();
                                for (int i = 1; i < count; i++)
                                {
                                    dataVars[i] = lbl.DataVar.DeepClone();
                                    currentNodename = startnodename + i;

                                    if (currentNodename < 0)
                                    {
                                        currentNodename = 0;
                                    }
                                    else if (currentNodename > source.MaxRange)
                                    {
                                        currentNodename = source.MaxRange;
                                    }
                                    dataVars[i].UsedLabelName = $"{source.NodeName}[{currentNodename}]";
                                    dataVars[i].Addr = currentNodename;
                                }
                            }
                            else
                            {
                                for (int i = 0; i < count; i++)
                                {
                                    dataVars[i] = varInfo.DeepClone();
                                }
                            }
                        }
                        else
                        {
                            if (varInfo.DataType == (short)VarDataTypes.Bit)
                            {
                                varInfo = DataVarInfo.BitVar(0, varInfo.Addr);
                            }
                            else if (varInfo.DataType > (short)VarDataTypes.Bit && varInfo.DataType < (short)VarDataTypes.String)
                            {
                                varInfo = DataVarInfo.WordVar(varInfo.Addr, varInfo.DataType, varInfo.DataFmt);
                            }
                            else if (varInfo.DataType >= (short)VarDataTypes.String)
                            {
                                varInfo = DataVarInfo.StringVar(varInfo.Addr, varInfo.DataType, varInfo.Count);
                            }

                            varInfo.UsedLabelType = LabelUsedType.NoUsedLabel;
                            varInfo.UsedLabelName = string.Empty;
                            return GetDataVars(count, varInfo);
                        }

                    }
                    break;
            }




            return dataVars;

        }
        #endregion




        /// <summary>
        /// 处理 DataVarInfo 的相关逻辑，保留或者重置
        /// </summary>
        /// <param name="varInfo">要处理的 DataVarInfo</param>
        public void HandleDataVar(DataVarInfo varInfo)
        {
            if (varInfo == null)
                return;
            // Uses the variable's own window number and control name as the targets.
            HandleDataVar(varInfo, varInfo.WinNo, varInfo.CtrlName);
        }


        /// <summary>
        /// 处理 DataVarInfo 的相关逻辑，保留或者重置
        /// </summary>
        /// <param name="varInfo">要处理的 DataVarInfo</param>
        public void HandleDataVar(DataVarInfo varInfo, int winNo, string ctrlName)
        {
            // Null input, a negative window or an empty control name returns without changing
            // anything.
            if (varInfo == null || winNo < 0 || String.IsNullOrEmpty(ctrlName))
                return;

            // 先处理标签，标签则以标签为准 
            DataVarLabel labelOfVarInfo = null;
            // The label is resolved by binding kind, and Pou bindings use the user label table.
            // Because GetCodeSysByNode never returns null, a missing CodeSys node gives the empty
            // label's VarInfo.
            if (varInfo.UsedLabelType == LabelUsedType.UsedUserLabel && !String.IsNullOrEmpty(varInfo.UsedLabelName))
            {
                labelOfVarInfo = ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(varInfo.UsedLabelName);
            }
            else if (varInfo.UsedLabelType == LabelUsedType.UsedSystemLabel && !String.IsNullOrEmpty(varInfo.UsedLabelName))
            {
                labelOfVarInfo = ProjectControl.Instance.ProjectPortVarControl.GetSystemLabelByName(varInfo.UsedLabelName);
            }
            else if (varInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel && !String.IsNullOrEmpty(varInfo.UsedLabelName))
            {
                labelOfVarInfo = ProjectControl.Instance.ProjectPortVarControl.GetCodeSysByNode(varInfo.UsedLabelName, varInfo.DevId)?.VarInfo;
            }
            else if (varInfo.UsedLabelType == LabelUsedType.OmronEIPLabel && !String.IsNullOrEmpty(varInfo.UsedLabelName))
            {
                labelOfVarInfo = ProjectControl.Instance.ProjectPortVarControl.GetOmronVarLabel(varInfo.UsedLabelName, varInfo.DevId);
            }
            else if (varInfo.UsedLabelType == LabelUsedType.UsedPouLabel && !String.IsNullOrEmpty(varInfo.UsedLabelName))
            {
                labelOfVarInfo = ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(varInfo.UsedLabelName);
            }

            // For a control name of type "X" with Count 0, the zero count is written onto the
            // resolved label's DataVar, not only onto the variable.
            if (StringHelper.IsCtrlType(varInfo.CtrlName, "X") && varInfo.Count == 0)
                if ((labelOfVarInfo?.DataVar != null))
                    if (varInfo.Count == 0)
                    {
                        labelOfVarInfo.DataVar.Count = 0;
                    }


            // For CodeSys, Omron and Pou bindings, a missing label resets the variable to a plain
            // local one, with the same steps as LabelToLocal. A found label only supplies RegType
            // and DataType.
            if (varInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel || varInfo.UsedLabelType == LabelUsedType.OmronEIPLabel || varInfo.UsedLabelType == LabelUsedType.UsedPouLabel)
            {

                if (labelOfVarInfo == null)
                {
                    // 清空 datavarinfo
                    varInfo.UsedLabelType = LabelUsedType.NoUsedLabel;
                    varInfo.UsedLabelName = String.Empty;

                    varInfo.Addr = 0;
                    varInfo.DevId = 0;
                    varInfo.DBId = 0;
                    varInfo.StaNo = 0;
                    varInfo.CodesysCount = 0;
                    varInfo.CodeSysType = 0;


                    if (varInfo.Addr2 > -1)
                    {
                        varInfo.DataType = (short)VarDataTypes.Bit;
                        varInfo.Addr2 = -1;
                    }

                    varInfo.RegType = (Int16)((varInfo.DataType == (short)VarDataTypes.Bit) ? 0 : 2);
                    // A Byte becomes a Word, normally with Count 2.
                    if (varInfo.DataType == (short)VarDataTypes.Byte)
                    {
                        varInfo.DataType = (short)VarDataTypes.Word;
                        var issys = labelOfVarInfo?.DataVar != null;
                        if (StringHelper.IsCtrlType(varInfo.CtrlName, "X") && issys && varInfo.Count == 0)
                        {
                            varInfo.Count = 0;
                        }
                        else
                        {
                            varInfo.Count = 2;
                        }
                    }
                }
                else
                {
                    varInfo.RegType = labelOfVarInfo.DataVar.RegType;
                    varInfo.DataType = labelOfVarInfo.DataVar.DataType;
                }//错误判断结束
            }
            else if (varInfo.UsedLabelType != LabelUsedType.NoUsedLabel)
            {

                // A user or system binding is dropped when the label is gone or its location
                // differs according to CompareDataVarsInfo. The address fields stay, so the
                // variable keeps pointing where it did, just without a label.
                if (labelOfVarInfo == null || !CompareDataVarsInfo(labelOfVarInfo.DataVar, varInfo))
                {
                    varInfo.UsedLabelType = LabelUsedType.NoUsedLabel;
                    varInfo.UsedLabelName = String.Empty; 
                }//错误判断结束
            }

            // 从工程库里面获取更新 设备类型
            PrjDev prjDev = ProjectControl.Instance.ProjectDeviceControl.GetPrjPointById(varInfo.DevId);

            // The device point must exist and have the same DbID as the variable. Otherwise device
            // point 0 is used and GetDataVarInfoByDev recomputes register, type, count and
            // address. It returns the same object it was given, so the caller's variable carries
            // the result.
            if (prjDev == null || prjDev.DbID != varInfo.DBId)
            {
                //默认设置为本地设备 修改类型为字类型
                prjDev = ProjectControl.Instance.ProjectDeviceControl.GetPrjPointById(0);
                varInfo = GetDataVarInfoByDev(prjDev, varInfo);

            }
            else
            {
                varInfo.DevId = (Int16)prjDev.ID;
                varInfo.StaNo = prjDev.StaNo;
            }

            // WinNo is cast to UInt16, so unless checked arithmetic is enabled, only the low 16
            // bits of winNo are kept.
            varInfo.CtrlName = ctrlName;
            varInfo.WinNo = (UInt16)winNo;

            if (varInfo.OffsetDataVar != null)
            {
                // The offset variable gets the same window and control and is handled by the same
                // rules, recursively.
                HandleDataVar(varInfo.OffsetDataVar, winNo, ctrlName);
            }
        }



        private DataVarInfo GetDataVarInfoByDev(PrjDev dev, DataVarInfo varInfo)
        {
            if (dev == null || varInfo == null)
            {
                // With no device or no variable there is nothing to rebase, so the input comes
                // back unchanged.
                return varInfo;
            }

            if (varInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel || varInfo.UsedLabelType == LabelUsedType.OmronEIPLabel || varInfo.UsedLabelType == LabelUsedType.UsedPouLabel)
            {

                // Label-bound kinds lose their label and move to the target device, with RegType 0
                // for bits and 2 otherwise, before the register search below.
                varInfo.DevId = (Int16)dev.ID;
                varInfo.DBId = (Int16)dev.DbID;
                varInfo.UsedLabelName = "";
                varInfo.UsedLabelType = LabelUsedType.NoUsedLabel;
                varInfo.StaNo = dev.StaNo;
                if (varInfo.DataType == (short)VarDataTypes.Bit)
                {
                    varInfo.RegType = 0;
                }
                else
                {
                    varInfo.RegType = 2;
                }
            }


            ProjectDataBase projectDataBase = new ProjectDataBase();


            // The register data type text comes from the variable's current DBId and RegType. For
            // variables not stripped above, that is still the previous device's register.
            String regDataTypeStr = projectDataBase.GetRegDataTypeStr(varInfo.DBId, varInfo.RegType);


            OuterDeviceRegInfo reg = GetRegInfo(dev.ID, regDataTypeStr, varInfo.DataType);
            // If the register found belongs to another device database, as with the local fallback
            // in GetRegInfo, the first device point for that FDevId replaces dev. GetPrjDevs
            // returning an empty list would make the index throw.
            if (reg.FDevId != dev.DbID)
            {
                dev = ProjectControl.Instance.ProjectDeviceControl.GetPrjDevs(reg.FDevId)[0];
            }

            varInfo.DevId = (Int16)dev.ID;
            varInfo.DBId = (Int16)dev.DbID;
            varInfo.RegType = (Int16)reg.Rid;
            varInfo.StaNo = dev.StaNo;



            varInfo.RegType = (Int16)reg.Rid;
            //数据是如何的单片机支持的类型
            VarDataTypes thisDataType = (VarDataTypes)varInfo.DataType;
            int stringConvert = 0;

            //boolType
            if (varInfo.DataType > (short)VarDataTypes.String)
            {
                thisDataType = (VarDataTypes)(varInfo.DataType / 32);
                //更改为2021.11.15
                stringConvert = varInfo.Count / ((short)thisDataType / 2);
            }
            else if (varInfo.DataType == (short)VarDataTypes.String)
            {
                stringConvert = varInfo.Count;
            }

            // A type that the register does not support in SupportedTypes is replaced by the
            // register's own DataType, multiplied by 32 again for array kinds. Plain strings skip
            // this check.
            if (thisDataType != VarDataTypes.String && !((VarDataTypes)reg.SupportedTypes).HasFlag(thisDataType))
            {
                Enum.TryParse<VarDataTypes>(reg.DataType, out thisDataType);
                //修改为2021.11.15 需要判断是否是bool
                if (varInfo.DataType > (short)VarDataTypes.String)
                {
                    thisDataType = (VarDataTypes)((Int16)thisDataType * 32);
                }
                //修改为2021.11.15
                varInfo.DataType = (Int16)thisDataType;
            }

            //判断数值的有效性
            if (varInfo.DataType == (short)VarDataTypes.Bit) // bit
            {
                // Bits are unsigned with Count 1. Addr2 is clamped to the register width, using
                // the highest position 7, 15, 31 or 63; for example, Addr2 20 on a Word register
                // becomes 15. On a Bit register, Addr2 becomes -1.
                varInfo.DataFmt = (short)DigitalFmts.Unsigned;
                int ofsetmin = 0;
                if (reg.DataType == "Byte")
                {
                    ofsetmin = 7;
                }
                else if (reg.DataType == "Word")
                {
                    ofsetmin = 15;
                }
                else if (reg.DataType == "DWord")
                {
                    ofsetmin = 31;
                }
                else
                {
                    ofsetmin = 63;
                }

                if (reg.DataType != "Bit")
                {
                    if (varInfo.Addr2 < 0)
                    {
                        varInfo.Addr2 = 0;
                    }
                    else if (varInfo.Addr2 > ofsetmin)
                    {
                        varInfo.Addr2 = ofsetmin;
                    }
                }
                else
                {
                    varInfo.Addr2 = -1;
                }

                varInfo.Count = 1;
            }
            else if (varInfo.DataType > (short)VarDataTypes.Bit && varInfo.DataType < (short)VarDataTypes.String)
            {
                // Float format is not kept on Byte or Word values. Count is DataType / 2, so a
                // DataType of 8 gives Count 4.
                if (varInfo.DataType == (short)VarDataTypes.Byte || varInfo.DataType == (short)VarDataTypes.Word)
                {
                    if (varInfo.DataFmt == (short)DigitalFmts.Float)
                    {
                        varInfo.DataFmt = (short)DigitalFmts.Unsigned;
                    }
                }
                varInfo.Addr2 = -1;
                varInfo.Count = (Int16)(varInfo.DataType / 2);

            }
            else if (varInfo.DataType > (short)VarDataTypes.String)
            {
                varInfo.DataFmt = (short)DigitalFmts.Unsigned;
                varInfo.Addr2 = -1;
                // Array Count is the per-element count times the element count: 128 / 32 / 2 = 2,
                // times 3 elements gives 6.
                int dataCount = varInfo.DataType / 32 / 2;
                varInfo.Count = (Int16)(dataCount * stringConvert);
            }

            else if (varInfo.DataType == (short)VarDataTypes.String)
            {
                varInfo.DataFmt = (short)DigitalFmts.Unsigned;
                varInfo.Addr2 = -1;
                varInfo.Count = (Int16)stringConvert;
            }


            // Bit, Byte and Bytes values occupy Count addresses; others occupy Count / 2. The
            // start is then clamped so the whole span fits. With a maximum of 100 and a span of 2,
            // Addr 100 becomes 99.
            int varInfoNumberCount = varInfo.DataType == (short)VarDataTypes.Bit || varInfo.DataType == (short)VarDataTypes.Byte || varInfo.DataType == (short)VarDataTypes.Bytes ? varInfo.Count : varInfo.Count / 2;

            if (varInfo.Addr < reg.MinAddr)
            {
                varInfo.Addr = reg.MinAddr;
            }
            else if ((varInfo.Addr + varInfoNumberCount - 1) > reg.GetAddrMax(true))
            {
                varInfo.Addr = (int)reg.GetAddrMax(true) - varInfoNumberCount + 1;
            }


            return varInfo;

        }

        /// <summary>
        /// Picks the first register on the device whose DataType text matches and whose
        /// SupportedTypes contain the base type; array types are first divided by 32. If none
        /// matches, the local device's PSB register is used for bits and PSW for the rest.
        /// </summary>
        private OuterDeviceRegInfo GetRegInfo(int devId, string regDataType, short type)
        {
            //比如type为bool数组，baseType可能为字节类型
            VarDataTypes baseType = (VarDataTypes)type;
            if (baseType > VarDataTypes.String)
            {
                baseType = (VarDataTypes)((short)baseType / 32);
            }

            OuterDeviceRegInfo reg = ProjectControl.Instance.ProjectDeviceControl.GetRegs((short)devId).Find(t => t.DataType == regDataType && ((VarDataTypes)t.SupportedTypes).HasFlag(baseType));

            if (reg == null)
            {
                if (baseType == VarDataTypes.Bit)
                {
                    reg = ProjectControl.Instance.ProjectDeviceControl.GetReg("本地设备", "PSB");
                }
                else
                {
                    reg = ProjectControl.Instance.ProjectDeviceControl.GetReg("本地设备", "PSW");
                }
            }
            return reg;
        }

        /// <summary>
        /// The regex matches a bracketed pair of digit runs joined by "..", such as "[0..9]". A
        /// label whose TypeClass matches is treated as a range array that accepts an index.
        /// </summary>
        static private string _matchRule = @"\[\d{1,}\.\.\d{1,}\]";
    }



}
