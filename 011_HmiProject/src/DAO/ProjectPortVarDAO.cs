/*
 * Keeps the project's data variables, communication devices, variable labels and macros behind
 * small access classes that read and write the model objects passed to their constructors; most
 * getters hand back the stored collections themselves, not copies. Data variables sit in a list
 * whose index is the variable ID, so removal leaves a null hole that later additions fill first,
 * and adding, updating and copying all go through that same hole-filling routine. Label usage
 * checks read a name-to-references cache that RefreshLabelRefMessage builds from the variables of
 * all shapes, so deletions that refuse in-use labels are only as current as the last refresh. The
 * remaining classes wrap scanner, alarm, project-info and macro settings with get/set pairs.
 */
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Modules;
using Hmi.Project.Modules.FormDisplayUnit;
using Hmi.Project.Units;
using Hmi.Project.Var;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Hmi.Project.DAO
{
    /// <summary>
    /// Wraps one ProjectPortVarsInfo instance, and every method reads or changes that instance
    /// directly, so anyone else holding it sees the changes at once.
    /// </summary>
    public class ProjectPortVarDAO
    {
        private ProjectPortVarsInfo projectPortVarsInfo;
        /// <summary>
        /// Maps a label name to the places that reference it. RefreshLabelRefMessage rebuilds it
        /// from scratch and every usage check reads it, so it reflects the shapes as they were at
        /// the last refresh.
        /// </summary>
        public Dictionary<string, List<LabelRefMessage>> LabelRefMessages = new Dictionary<string, List<LabelRefMessage>>();

        public ProjectPortVarDAO(ProjectPortVarsInfo projectPortVarsInfo)
        {
            this.projectPortVarsInfo = projectPortVarsInfo;
        }
        #region 变量信息相关
        #region 数据变量
        /// <summary>
        /// Returns the stored list itself, so a caller that edits it changes the project; a
        /// variable's position in this list is its ID.
        /// </summary>
        public List<DataVarInfo> GetAllDataVarInfos()
        {
            return projectPortVarsInfo.DataVars;
        }
        /// <summary>
        /// 设置所有的数据变量（替换原有的数据变量信息）
        /// </summary>
        /// <param name="dataVarInfos"></param>
        public void SetAllDatavarInfos(List<DataVarInfo> dataVarInfos)
        {
            // Replaces the list reference, so lists handed out earlier by GetAllDataVarInfos no
            // longer belong to the project; IDs in the new list are its positions.
            projectPortVarsInfo.DataVars = dataVarInfos;
        }

        /// <summary>
        /// 提供一个数据变量的复制，采用binaryformatter复制
        /// </summary>
        /// <returns></returns>
        public List<DataVarInfo> GetAllDataVarInfosClone()
        {
            // Changes to the returned copy do not reach the project, and index i in the copy still
            // matches DataVarId i.
            return SerializableHelper.DeepCopyByBinary<List<DataVarInfo>>(projectPortVarsInfo.DataVars);
        }
        /// <summary>
        /// 将一个新的数据变量加入到管理器中
        /// </summary>
        /// <param name="Info"></param>
        public DataVarId AddDataVar(DataVarInfo Info)
        {
            // The ID is not always new: a freed slot is reused before the list grows, so an ID
            // removed earlier can come back pointing at this variable.
            return FillDataVarInfoNull(Info);
        }
        /// <summary>
        /// 将一个数据变量填充到一个空位置，如果没有则会新增一个数据变量
        /// </summary>
        /// <param name="Info"></param>
        public DataVarId FillDataVarInfoNull(DataVarInfo Info)
        {
            // Looks for the first null hole left by a removal; for [a, null, c] the info lands at
            // index 1 and DataVarId(1) is returned.
            for (int i = 0; i < projectPortVarsInfo.DataVars.Count; i++)
            {
                if (projectPortVarsInfo.DataVars[i] == null)
                {
                    projectPortVarsInfo.DataVars[i] = Info;
                    return new DataVarId(i);
                }
            }
            // When there is no hole, the new ID is the current count, so [a, b] gives ID 2 after
            // the append.
            int vid = projectPortVarsInfo.DataVars.Count;
            projectPortVarsInfo.DataVars.Add(Info);
            return new DataVarId(vid);
        }
        /// <summary>
        /// 将变量直接设置给一个vid
        /// </summary>
        /// <param name="Info"></param>
        /// <param name="vid"></param>
        /// <returns></returns>
        public DataVarId FillDatavarInfoById(DataVarInfo Info, int vid)
        {
            // There is no range check, so vid must already be a valid index or the list indexer
            // throws ArgumentOutOfRangeException; whatever variable sat at vid is overwritten.
            projectPortVarsInfo.DataVars[vid] = Info;
            return new DataVarId(vid);
        }
        /// <summary>
        /// 请DataVarControl使用这种 20220629
        /// </summary>
        /// <param name="var"></param>
        /// <returns></returns>
        public DataVarInfo GetDataVar(DataVarId var)
        {
            // Delegates to the index overload, so the same null results apply for out-of-range
            // IDs, NullID and empty slots.
            return GetDataVar(var.VID);
        }

        /// <summary>
        /// 通过窗口主编号和控件名称获取全部使用的变量对象 20210730
        /// </summary>
        /// <param name="winno"></param>
        /// <param name="ctrlname"></param>
        /// <returns></returns>
        public List<DataVarIdRef> GetDataVarsByWinNoAndCtrlName(int winno, string ctrlname)
        {
            // Searches only the window's top-level shapes and the direct children of union shapes.
            // The first name match that implements the reference interface wins, and a top-level
            // shape is checked before its own children.
            foreach (var item in ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(winno).shapes)
            {
                // A shape with the right name but without the interface does not stop the search.
                if (item.CtrlName == ctrlname && item is ControlInterface.IGetAllDatavarIdRefs)
                {
                    return ((ControlInterface.IGetAllDatavarIdRefs)item).GetAllDatavarIdRefs();
                }
                if (item is Hmi.OBVITEC.Core.Shape.UnionShape)
                {
                    var unionShape = item as Hmi.OBVITEC.Core.Shape.UnionShape;
                    foreach (var childitem in unionShape.shapes)
                    {
                        if (childitem.CtrlName == ctrlname)
                        {
                            if (childitem is ControlInterface.IGetAllDatavarIdRefs)
                            {
                                return ((ControlInterface.IGetAllDatavarIdRefs)childitem).GetAllDatavarIdRefs();
                            }
                        }
                    }
                }
            }
            // Returns null, not an empty list, when no matching control is found.
            return null;
        }

        /// <summary>
        /// 注意：请DataVarControl使用参数为DataVarId为使用的参数 20220629
        /// 通过变量的ID获取数据变量信息
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public DataVarInfo GetDataVar(int index)
        {

            // Out-of-range indexes and the NullID marker return null instead of throwing, so
            // callers can pass any ID.
            if (index < 0 || index >= projectPortVarsInfo.DataVars.Count || index == DataVarId.NullID.VID)
            {
                return null;
            }
            // A removed variable leaves null in its slot, so null here means the ID was freed.
            if (projectPortVarsInfo.DataVars[index] == null)
            {
                return null;
            }
            return projectPortVarsInfo.DataVars[index];
        }

        /// <summary>
        /// 更新一个数据变量
        /// </summary>
        /// <param name="dv"></param>
        /// <param name="dataVar"></param>
        /// <returns></returns>
        public DataVarId UpdateDataVar(DataVarId dv, DataVarInfo dataVar)
        {
            // A null replacement is ignored and the ID comes back unchanged.
            if (dataVar == null)
            {
                return dv;
            }
            // An ID that still resolves keeps its slot. Otherwise the variable goes through the
            // hole-filling path and may get a different ID, so callers must keep the returned
            // value.
            if (GetDataVar(dv) != null)
            {
                projectPortVarsInfo.DataVars[dv.VID] = dataVar;
            }
            else
            {
                dv = AddDataVar(dataVar);
            }
            return dv;
        }
        /// <summary>
        /// 删除一个数据变量
        /// </summary>
        /// <param name="var"></param>
        public void RemoveDataVar(DataVarId @var)
        {
            // Out-of-range IDs are ignored. The slot is set to null rather than taken out, so
            // every later ID keeps its index.
            if (@var.VID >= 0 && @var.VID < projectPortVarsInfo.DataVars.Count)
            {
                if (projectPortVarsInfo.DataVars[@var.VID] != null)
                {
                    projectPortVarsInfo.DataVars[@var.VID] = null;
                }
            }
        }
        /// <summary>
        /// 删除与指定窗口Id关联的变量
        /// </summary>
        /// <param name="winidx"></param>
        public void RemoveDataVarByWinId(int winidx)
        {
            // Clears each variable whose WinNo equals winidx and leaves the holes for later
            // additions to reuse.
            for (int i = 0; i < projectPortVarsInfo.DataVars.Count; i++)
            {
                if (projectPortVarsInfo.DataVars[i] != null)
                {
                    if (projectPortVarsInfo.DataVars[i].WinNo == winidx)//窗口主编号 20210709
                    {
                        projectPortVarsInfo.DataVars[i] = null;
                    }
                }
            }
        }
        /// <summary>
        /// 复制一个数据变量的信息
        /// </summary>
        /// <param name="var"></param>
        /// <returns></returns>
        [Obsolete]
        public DataVarId CopyDataVar(int winno, string ctrlname, DataVarId vid, int offsetNumber = 0, int segmentNumber = 0)
        {
            // The range check comes before IsNull: an ID past the end returns NullID, while a null
            // ID that is in range returns default(DataVarId).
            if (projectPortVarsInfo.DataVars.Count <= vid.VID)
            {
                return DataVarId.NullID;
            }
            if (vid.IsNull)
            {
                return default(DataVarId);
            }
            var curvar = projectPortVarsInfo.DataVars[vid.VID];
            // An empty slot is copied as a fresh word variable at address 0, so the copy is still
            // a usable variable.
            if (curvar == null)
            {
                curvar = DataVarInfo.WordVar(0);
            }
            // The clone takes the target window and control; the address shifting below acts only
            // on the clone and leaves curvar as it is.
            DataVarInfo newpv = BaseVar.Clone(curvar) as DataVarInfo;
            newpv.WinNo = (ushort)winno;
            newpv.CtrlName = ctrlname;
            //重新生成偏移地址 L20211001
            if (curvar.UsedLabelType != LabelUsedType.None)//如果是使用了变量标签的变量，则需要将复制的变量偏移全部重置为0
            {
                offsetNumber = 0;
                segmentNumber = 0;
            }
            // In word-to-bit mode, segmentNumber picks which part of the address the offset moves.
            // 0 shifts the word address, 1 shifts the bit index and carries into the word, and any
            // other value leaves the address unchanged.
            if (ProjectControl.Instance.ProjectPortVarControl.IsWordRegBitMode(newpv))//字转位处理
            {
                //段码
                if (segmentNumber == 0)
                {
                    // The word offset is clamped: with Addr 95, offset 10 and a maximum of 100,
                    // Addr becomes 100 rather than 105.
                    int regmaxAddr = ProjectControl.Instance.ProjectPortVarControl.GetRegMaxAddr(newpv.DBId, newpv.RegType);
                    if (newpv.Addr + offsetNumber > regmaxAddr)
                    {
                        newpv.Addr = regmaxAddr;
                    }
                    else
                    {
                        newpv.Addr = newpv.Addr + offsetNumber;
                    }
                }
                else if (segmentNumber == 1)//BIT段
                {
                    OuterDeviceRegInfo outRegInfo = ProjectControl.Instance.ProjectPortVarControl.GetOutReginfo(newpv.DBId, newpv.RegType);
                    if (outRegInfo == null)
                    {
                        throw new Exception(string.Format(LanguageHelper.Ins.GetValueFromText("批量复制时无法找到dbid={0},regtype={1}的数据"), newpv.DBId, newpv.RegType));
                    }
                    // DataType holds the enum member's name as text, and Enum.Parse throws
                    // ArgumentException if the text names no member.
                    var selectedType = (Enums.VarDataTypes)Enum.Parse(typeof(Enums.VarDataTypes), outRegInfo.DataType);
                    int lens = GetTypeLens(selectedType);//获取一个字至少包含8位,n个字包含NX16位
                    // The bit index carries into the word address. For a Word register (16 bits)
                    // with Addr 10, Addr2 14 and offset 5, Addr2 becomes 19, and one carry makes
                    // Addr 11 and Addr2 3.
                    int Addr2 = newpv.Addr2 + offsetNumber;
                    while (Addr2 >= lens)//那么字地址需要+1
                    {
                        // Each carry is clamped at the register's maximum address, so past the end
                        // the word address stops moving while the bit index still wraps.
                        if (newpv.Addr + 1 > outRegInfo.GetAddrMax(true))
                        {
                            newpv.Addr = (int)outRegInfo.GetAddrMax(true);
                        }
                        else
                        {
                            newpv.Addr += 1;
                        }
                        Addr2 -= lens;
                    }
                    newpv.Addr2 = Addr2;
                }
            }
            else//非字转位的情况
            {
                // Plain variables shift only the word address, clamped to the register maximum in
                // the same way.
                int regmaxAddr = ProjectControl.Instance.ProjectPortVarControl.GetRegMaxAddr(newpv.DBId, newpv.RegType);
                if (newpv.Addr + offsetNumber > regmaxAddr)
                {
                    newpv.Addr = regmaxAddr;
                }
                else
                {
                    newpv.Addr = newpv.Addr + offsetNumber;
                }
            }
            //------
            newpv.RawAddr = newpv.Addr;//将初始地址设置为偏移后地址 L20211001
            // The copy goes into the first free slot, or at the end of the list if there is none.
            DataVarId newpvid = AddDataVar(newpv);

            //复制变量可能使用到了偏移变量,在复制偏移变量
            DataVarId offsetvid = curvar.OffsetVarID;
            // If the source has a live offset variable, that variable is cloned as well and
            // attached to the copy under the same window and control; its address is not shifted.
            if (!offsetvid.IsNull && GetDataVar(offsetvid) != null)
            {
                var offsetvar = BaseVar.Clone(projectPortVarsInfo.DataVars[offsetvid.VID]) as DataVarInfo;
                offsetvar.WinNo = (ushort)winno; //窗口主编号 20210709
                offsetvar.CtrlName = ctrlname;
                newpv.OffsetVarID = AddDataVar(offsetvar);
            };
            return newpvid;
        }


        /// <summary>
        /// Gives the bit width of a register data type, which CopyDataVar uses as the carry
        /// threshold for bit indexes; unlisted types give -1.
        /// </summary>
        public int GetTypeLens(Enums.VarDataTypes dataTypes)
        {
            int lens = -1;
            switch (dataTypes)
            {
                case Enums.VarDataTypes.Bit:
                    lens = 1;
                    break;
                case Enums.VarDataTypes.Byte:
                    lens = 8;
                    break;
                case Enums.VarDataTypes.Word:
                    lens = 16;
                    break;
                case Enums.VarDataTypes.DWord:
                    lens = 32;
                    break;
                case Enums.VarDataTypes.DDWord:
                    lens = 64;
                    break;
            }
            return lens;
        }

        #endregion

        #region 窗口的公共变量
        /// <summary>
        /// 获取每个窗口对应的公共变量
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, WinVars> GetWinVars()
        {
            // Returns the stored dictionary itself, not a copy.
            return projectPortVarsInfo.WinVarsDic;
        }
        #endregion
        #endregion

        #region 串口通讯串口设备
        /// <summary>
        /// Returns the stored dictionary keyed by device ID.
        /// </summary>
        public Dictionary<int, PrjPointDevice> GetPoints()
        {
            return projectPortVarsInfo.Points;
        }
        public PrjPointDevice GetPrjPointById(int devid)
        {
            if (projectPortVarsInfo.Points.ContainsKey(devid))
            {
                return projectPortVarsInfo.Points[devid];
            }
            return null;
        }
        public List<PrjPointDevice> GetPrjPointList()
        {
            // Returns a new list, but the device objects in it are the stored ones.
            return projectPortVarsInfo.Points.Values.ToList();
        }
        /// <summary>
        /// Picks the smallest non-negative ID not yet used. With sorted keys {0, 1, 3} the loop
        /// stops at index 2 because arr[2] is 3, so the device gets ID 2; with {0, 1, 2} it runs to
        /// the end and gives 3.
        /// </summary>
        public int AddPoint(PrjPointDevice point)
        {
            int devId = -1;
            int[] arr = new int[projectPortVarsInfo.Points.Keys.Count];
            projectPortVarsInfo.Points.Keys.CopyTo(arr, 0);
            Array.Sort(arr);
            devId = 0;
            for (; devId < arr.Length; devId++)
            {
                if (arr[devId] != devId)
                {
                    break;
                }
            }
            // The ID is written back onto the device as a short before it is used as the
            // dictionary key.
            point.DevId = (short)devId;

            projectPortVarsInfo.Points.Add(point.DevId, point);
            return point.DevId;
        }
        public int AddLocalPoint(PrjPointDevice point)
        {
            // ID 0 is reserved for the local device. If it is taken, the call adds nothing but
            // still returns 0.
            if (projectPortVarsInfo.Points.ContainsKey(0) == false)
            {
                point.DevId = 0;
                projectPortVarsInfo.Points.Add(0, point);
            }
            return 0;
        }
        public void RemovePoint(PrjPointDevice point)
        {
            // Matches by reference and returns right after Remove, because continuing to enumerate
            // a dictionary after changing it would throw InvalidOperationException.
            foreach (var keyval in projectPortVarsInfo.Points)
            {
                if (keyval.Value == point)
                {
                    projectPortVarsInfo.Points.Remove(keyval.Key);
                    return;
                }
            }
        }
        public void RemovePoint(int devId)
        {
            // Unknown IDs are ignored.
            if (projectPortVarsInfo.Points.ContainsKey(devId))
            {
                projectPortVarsInfo.Points.Remove(devId);
                return;
            }
        }
        #endregion

        #region 变量标签
        #region 用户变量标签
        public bool ContainsUserLabelName(string name)
        {
            return projectPortVarsInfo.UserDefineDatavarLabels.ContainsKey(name);
        }

        /// <summary>
        /// Returns a new list, so adding or removing items does not change the label dictionary;
        /// the label objects themselves are shared.
        /// </summary>
        public List<DataVarLabel> GetAllUserLabel()
        {
            List<DataVarLabel> list = new List<DataVarLabel>();
            foreach (DataVarLabel item in projectPortVarsInfo.UserDefineDatavarLabels.Values)
            {
                list.Add(item);
            }
            return list;
        }
        /// <summary>
        /// 获取全部的远程用户变量
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, DataVarLabel> GetAllUserLabelDic()
        {

            // Returns the live dictionary keyed by label name.
            return projectPortVarsInfo.UserDefineDatavarLabels;
        }
        /// <summary>
        /// Keeps only the labels whose SyncMQTT flag equals the argument, returned in a new list.
        /// </summary>
        public List<DataVarLabel> GetAllUserLabel(bool syncMQTT)
        {
            List<DataVarLabel> list = new List<DataVarLabel>();
            foreach (DataVarLabel item in projectPortVarsInfo.UserDefineDatavarLabels.Values)
            {
                if (item.SyncMQTT == syncMQTT)
                {
                    list.Add(item);
                }
            }
            return list;
        }
        /// <summary>
        /// 通过ID获取支持这个设备的所有变量
        /// </summary>
        /// <param name="dev"></param>
        /// <returns></returns>
        public List<DataVarLabel> GetUserLabelById(int dev)
        {
            List<DataVarLabel> list = projectPortVarsInfo.UserDefineDatavarLabels.Values.ToList();
            // Matches on the device ID of each label's own data variable.
            return list.FindAll(t => t.DataVar.DevId == dev);
        }
        /// <summary>
        /// 获取非系统使用的系统变量标签列表
        /// </summary>
        /// <returns></returns>
        public List<DataVarLabel> GetAllSystemLabel()
        {
            // Leaves out labels whose Description equals the fixed system-use text and returns all
            // others in a new list.
            List<DataVarLabel> list = new List<DataVarLabel>();
            foreach (DataVarLabel item in projectPortVarsInfo.SystemDataVarLabels.Values)
            {
                if (item.Description != "系统使用")
                {
                    list.Add(item);
                }
            }
            return list;
        }
        public Dictionary<string, DataVarLabel> GetAllSystemLabelDic()
        {

            return projectPortVarsInfo.SystemDataVarLabels;

        }
        public DataVarLabel GetUserLabelByName(string labelName)
        {
            if (projectPortVarsInfo.UserDefineDatavarLabels.ContainsKey(labelName))
            {
                return projectPortVarsInfo.UserDefineDatavarLabels[labelName];
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Only replaces a label whose name is already present; an unknown name is not added.
        /// </summary>
        public void UpdateDataVarLabel(DataVarLabel varLabel)
        {
            if (varLabel == null)
            {
                return;
            }
            if (ContainsUserLabelName(varLabel.LabelName))
            {
                projectPortVarsInfo.UserDefineDatavarLabels[varLabel.LabelName] = varLabel;
            }
        }
        public void AddDataVarLabel(DataVarLabel varLabel)
        {
            if (varLabel == null)
            {
                return;
            }
            // Dictionary.Add throws ArgumentException if the name is already used and
            // ArgumentNullException if LabelName is null.
            projectPortVarsInfo.UserDefineDatavarLabels.Add(varLabel.LabelName, varLabel);
        }
        /// <summary>
        /// Returns false for an empty name, an unknown name, or a label the usage cache shows as
        /// referenced; only an existing, unreferenced label is removed.
        /// </summary>
        public bool DeleteDataVarLabel(string varLabelName)
        {
            if (string.IsNullOrEmpty(varLabelName))
            {
                return false;
            }
            if (projectPortVarsInfo.UserDefineDatavarLabels.ContainsKey(varLabelName))
            {
                if (ContainsLabelUsed(varLabelName))
                {
                    return false;
                }
                projectPortVarsInfo.UserDefineDatavarLabels.Remove(varLabelName);
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Gathers the keys first and removes them afterwards, because a dictionary cannot change
        /// while its keys are enumerated; labels the usage cache shows as referenced stay.
        /// </summary>
        public void DeleteAllDataVarLabel()
        {
            List<string> labelList = new List<string>();//存放未被使用的变量名
            foreach (string labelKey in projectPortVarsInfo.UserDefineDatavarLabels.Keys)
            {//遍历查找未被使用的变量
                DataVarLabel label = projectPortVarsInfo.UserDefineDatavarLabels[labelKey];
                if (!ContainsLabelUsed(label))
                {
                    labelList.Add(labelKey);
                }
            }
            for (int i = labelList.Count - 1; i >= 0; i--)
            {//删除未被使用的变量
                projectPortVarsInfo.UserDefineDatavarLabels.Remove(labelList[i]);
            }
        }

        /// <summary>
        /// 通过所有已使用设备ID检查设备标签列表
        /// </summary>
        public void CheckAllDeviceLabels(List<int> usedDevIds)
        {
            // A null or empty list returns without removing anything, rather than treating every
            // device as unused.
            if (usedDevIds == null || usedDevIds.Count == 0)
            {
                return;
            }
            #region 将没有使用的虚拟主控设备所对应的变量清除

            if (projectPortVarsInfo.CodeSysDic != null && projectPortVarsInfo.CodeSysDic.Count > 0)
            {
                // ToList takes a snapshot of the keys, so removing entries inside the loop does
                // not break enumeration.
                var removeKeys = projectPortVarsInfo.CodeSysDic.Keys.Where(x => !usedDevIds.Contains(x)).ToList();
                foreach (var item in removeKeys)
                {
                    projectPortVarsInfo.CodeSysDic.Remove(item);
                }
            }
            #endregion
            #region 将没有使用的欧姆龙设备所对应的变量清除

            if (projectPortVarsInfo.OmronEIPLabels != null && projectPortVarsInfo.OmronEIPLabels.Count > 0)
            {
                var removeKeys = projectPortVarsInfo.OmronEIPLabels.Keys.Where(x => !usedDevIds.Contains(x)).ToList();
                foreach (var item in removeKeys)
                {
                    projectPortVarsInfo.OmronEIPLabels.Remove(item);
                }
            }
            #endregion
            #region 将没有使用的Opcua设备所对应的变量清除

            if (projectPortVarsInfo.OpcuaServerTreeNodeBase != null && projectPortVarsInfo.OpcuaServerTreeNodeBase.Count > 0)
            {
                var removeKeys = projectPortVarsInfo.OpcuaServerTreeNodeBase.Keys.Where(x => !usedDevIds.Contains(x)).ToList();
                foreach (var item in removeKeys)
                {
                    projectPortVarsInfo.OpcuaServerTreeNodeBase.Remove(item);
                }
            }
            #endregion
            #region 将没有使用的用户变量所对应的变量清除

            // User labels are not keyed by device, so each one is tested through its data
            // variable's DevId; with used IDs {1, 2}, a label bound to device 3 is removed.
            if (projectPortVarsInfo.UserDefineDatavarLabels != null && projectPortVarsInfo.UserDefineDatavarLabels.Count > 0)
            {
                List<string> removeKeys = new List<string>();
                foreach (var item in projectPortVarsInfo.UserDefineDatavarLabels)
                {
                    if (!usedDevIds.Contains(item.Value.DataVar.DevId) && !removeKeys.Contains(item.Key))//如果未使用就添加到待删除
                    {
                        removeKeys.Add(item.Key);
                    }
                }
                foreach (var item in removeKeys)
                {
                    projectPortVarsInfo.UserDefineDatavarLabels.Remove(item);
                }
            }
            #endregion
        }
        #endregion
        #region 系统变量标签
        public DataVarLabel GetSystemLabelByName(string labelName)
        {
            if (projectPortVarsInfo.SystemDataVarLabels.ContainsKey(labelName))
            {
                return projectPortVarsInfo.SystemDataVarLabels[labelName];
            }
            else
            {
                return null;
            }
        }
        public bool ContainsSystemLabelName(string name)
        {
            return projectPortVarsInfo.SystemDataVarLabels.ContainsKey(name);
        }
        #endregion
        #region 其它变量标签
        /// <summary>
        /// 刷新标签引用信息数据，以提高效率
        /// </summary>
        public void RefreshLabelRefMessage()
        {
            // The cache is rebuilt from scratch each time, so references from removed shapes drop
            // out of it.
            LabelRefMessages.Clear();
            // index counts every enumerated item, null ones included, so DatavarInfoIndex is the
            // item's position in the enumeration.
            int index = 0;
            foreach (var item in ProjectControl.Instance.ProjectPortVarControl.EnumlateAllShapesDatavarInfo())
            {
                if (item == null)
                {
                    index++;
                    continue;
                }
                // Records only variables bound to a label by both a label type and a non-empty
                // name.
                if (item.UsedLabelType != LabelUsedType.None && !string.IsNullOrEmpty(item.UsedLabelName))
                {
                    string useLabelName = item.UsedLabelName;
                    //判断欧姆龙考虑数组
                    if (item.UsedLabelType == LabelUsedType.OmronEIPLabel && StringHelper.IsContainsArray(item.UsedLabelName))
                    {
                        useLabelName = item.UsedLabelName.Split('[')[0];//可能存在D1001[4]的情况去掉后面的索引
                    }
                    // Creates one list per label name on first use; each further variable using
                    // the same label appends to it.
                    if (!LabelRefMessages.ContainsKey(useLabelName))
                    {
                        LabelRefMessages.Add(useLabelName, new List<LabelRefMessage>());
                    }
                    LabelRefMessages[useLabelName].Add(new LabelRefMessage()
                    {
                        DatavarInfoIndex = index,
                        CtrlName = item.CtrlName,
                        Winid = item.WinNo,
                        DeviceID = item.DevId
                    });
                }
                index++;
            }
        }
        #endregion
        #region 变量引用信息检查
        public bool ContainsLabelUsed(DataVarLabel label)
        {
            return ContainsLabelUsed(label.LabelName);
        }
        public bool ContainsLabelUsed(string labelname)
        {
            return ContainsLabelUsed(labelname, -1);
        }
        /// <summary>
        /// A deviceId of -1 means any device. Usage is read from the cache, so a label counts as
        /// unused if RefreshLabelRefMessage has not run since it was referenced.
        /// </summary>
        public bool ContainsLabelUsed(string labelname, int deviceId)
        {
            //检查主窗口是否使用该标签
            List<LabelRefMessage> tips = GetLabelRefMessage(labelname, deviceId);
            if (tips != null && tips.Count() > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取使用了这个标签的提示信息
        /// </summary>
        /// <param name="label"></param>
        /// <returns></returns>
        public List<LabelRefMessage> GetLabelRefMessage(DataVarLabel label, int deviceId = -1)
        {
            return GetLabelRefMessage(label.LabelName, -1);
        }
        /// <summary>
        /// 获取使用了这个标签的提示信息
        /// </summary>
        /// <param name="labelname"></param>
        /// <returns></returns>
        public List<LabelRefMessage> GetLabelRefMessage(string labelname, int deviceId = -1)
        {
            // Returns null when the name has no entry. For a deviceId below 0 it returns the
            // cached list itself, so changing that list changes the cache; a device filter returns
            // a new list.
            if (this.LabelRefMessages.ContainsKey(labelname))
            {
                if (deviceId >= 0)
                {
                    return LabelRefMessages[labelname].FindAll(x => x.DeviceID == deviceId);
                }
                else
                {
                    return LabelRefMessages[labelname];
                }
            }
            else { return null; }

        }
        #endregion
        #region 设备标签
        /// <summary>
        /// 获得驱动座变量(主控变量)
        /// </summary>
        /// <param name="devID"></param>
        /// <returns></returns>
        public CodeSysVarLabel GetCodeSysVarLabel(int devID)
        {
            if (projectPortVarsInfo.CodeSysDic.ContainsKey(devID))
            {
                return projectPortVarsInfo.CodeSysDic[devID];
            }
            else
            {
                return null;
            }
        }

        public CodeSysVarLabel GetCodeSysByNode(string node, int devID)
        {
            // A missing table or device gives a new empty label object rather than null.
            if (projectPortVarsInfo.CodeSysDic == null || !projectPortVarsInfo.CodeSysDic.ContainsKey(devID))
            {
                return new CodeSysVarLabel();
            }
            return projectPortVarsInfo.CodeSysDic[devID].GetNode(node);
        }
        public bool DeleteCodeSysLabel(string varLabelName, int devID)
        {
            if (string.IsNullOrEmpty(varLabelName))
            {
                return false;
            }
            // A label referenced on this device cannot be deleted.
            if (ContainsLabelUsed(varLabelName, devID))
            {
                return false;
            }
            if (projectPortVarsInfo.CodeSysDic != null && projectPortVarsInfo.CodeSysDic.ContainsKey(devID))
            {
                // Returns true whenever the device entry exists; the result of DeleteNode is not
                // checked.
                projectPortVarsInfo.CodeSysDic[devID].DeleteNode(varLabelName);
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool DeletOmronLabel(OmronEIPLabel label, int devID)
        {
            if (label == null)
            {
                return false;
            }
            // Checks usage by NodeName on this device, then takes the label out of that device's
            // list with List.Remove.
            if (ContainsLabelUsed(label.NodeName, devID))
            {
                return false;
            }
            if (projectPortVarsInfo.OmronEIPLabels != null && projectPortVarsInfo.OmronEIPLabels.ContainsKey(devID))
            {
                projectPortVarsInfo.OmronEIPLabels[devID].Remove(label);
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Clears the controller label table and the user and system label dictionaries in place;
        /// the other per-device label tables and the devices are left as they are.
        /// </summary>
        public void ClearAllLabels()
        {
            if (projectPortVarsInfo.CodeSysDic != null)
            {
                projectPortVarsInfo.CodeSysDic.Clear();
            }
            if (projectPortVarsInfo.UserDefineDatavarLabels != null)
            {
                projectPortVarsInfo.UserDefineDatavarLabels.Clear();
            }
            if (projectPortVarsInfo.SystemDataVarLabels != null)
            {
                projectPortVarsInfo.SystemDataVarLabels.Clear();
            }
        }
        public List<PouLabel> GetPouLabel(int devID)
        {
            if (projectPortVarsInfo.PouLabels.ContainsKey(devID))
            {
                return projectPortVarsInfo.PouLabels[devID];
            }
            else
            {
                return null;
            }
        }
        public PouLabel GetPouLabelByNode(string node, int devID)
        {
            if (projectPortVarsInfo.PouLabels == null || !projectPortVarsInfo.PouLabels.ContainsKey(devID))
            {
                return null;
            }
            PouLabel label = null;
            // Searches each root label in list order and returns the first node found.
            foreach (var item in projectPortVarsInfo.PouLabels[devID])
            {
                label = item.GetNode(node);
                if (label != null)
                {
                    return label;
                }
            }
            return null;
        }
        public List<OmronEIPLabel> GeOmronLabels(int devID)
        {
            if (projectPortVarsInfo.OmronEIPLabels.ContainsKey(devID))
            {
                return projectPortVarsInfo.OmronEIPLabels[devID];
            }
            else
            {
                return null;
            }
        }
        #endregion


        #endregion
    }
    #region 扫描报表
    public class ProjectScannerDAO
    {
        private ProjectScannerConfig config;

        public ProjectScannerDAO(ProjectScannerConfig config)
        {
            this.config = config;
        }

        /// <summary>
        /// A null first entry gives a new ScannerConfig that is not stored, so edits to it are lost
        /// unless the caller passes it to SetScannerConfig.
        /// </summary>
        public ScannerConfig GetScannerConfig()
        {
            // 目前只用到第零个的报表
            return config.ProjectExpandApp.ScannerConfigs[0] ?? new ScannerConfig();
        }

        /// <summary>
        /// Overwrites entry 0 in place, so the collection must already hold at least one element or
        /// the indexer throws.
        /// </summary>
        public void SetScannerConfig(ScannerConfig config)
        {
            // 目前只用到第零个的报表
            this.config.ProjectExpandApp.ScannerConfigs[0] = config;
        }
    }
    #endregion
    #region 报警
    /// <summary>
    /// Thin get/set over the alarm config property of the wrapped object; both sides share the same
    /// instance.
    /// </summary>
    public class ProjectAlarmDAO
    {
        private ProjectAlarmLogin ProjectAlarmLogin { get; set; }

        public ProjectAlarmDAO(ProjectAlarmLogin projectAlarmLogin)
        {
            this.ProjectAlarmLogin = projectAlarmLogin;
        }
        public Modules.Units.Alarm.AlarmConfig GetAlarmConfig()
        {
            return this.ProjectAlarmLogin.AlarmConfigProperty;
        }
        public void SetAlarmConfig(Modules.Units.Alarm.AlarmConfig alarmConfig)
        {
            this.ProjectAlarmLogin.AlarmConfigProperty = alarmConfig;
        }
    }
    #endregion
    #region 项目基础信息
    /// <summary>
    /// Holds its own reference to the project info. SetInfo swaps only that reference, so objects
    /// elsewhere that still hold the old ProjectInfo do not change.
    /// </summary>
    public class ProjectInfoDAO
    {
        private ProjectInfo SelectedProjectInfo { get; set; }

        public ProjectInfoDAO(ProjectInfo projectInfo)
        {
            SelectedProjectInfo = projectInfo;
        }
        public ProjectInfo GetInfo()
        {
            return this.SelectedProjectInfo;
        }
        public ProjectInfo GetInfoClone()
        {
            // Edits to the deep copy do not reach the stored info.
            return SerializableHelper.DeepCopyByBinary<ProjectInfo>(this.SelectedProjectInfo);
        }
        public void SetInfo(ProjectInfo projectInfo)
        {
            this.SelectedProjectInfo = projectInfo;
        }
        public int GetFontUnit()
        {
            return this.SelectedProjectInfo.FontUnit;
        }
    }
    #endregion
    #region 宏定义
    /// <summary>
    /// type 0 selects the Headers dictionary and type 1 the macros dictionary; for any other type,
    /// reads return null and writes do nothing.
    /// </summary>
    public class ProjectMacrosDAO
    {
        private ProjectMacros selectedPrjMacros;
        public ProjectMacrosDAO(ProjectMacros projectMacros)
        {
            this.selectedPrjMacros = projectMacros;
        }

        public string AddMacro(string key, PrjMacro macro, int type)
        {
            // An empty key or null macro returns null, which is also the result for a duplicate
            // key or unknown type.
            if (string.IsNullOrEmpty(key) || macro == null)
            {
                return null;
            }
            if (type == 0)
            {
                if (selectedPrjMacros.Headers.ContainsKey(key) == false)
                {
                    // Builds a new dictionary from the old pairs plus the new one and replaces the
                    // property, so a dictionary handed out earlier by GetMacros no longer sees
                    // later additions. An existing key returns null instead of being replaced.
                    var list = selectedPrjMacros.Headers.ToList();
                    list.Add(new KeyValuePair<string, PrjMacro>(key, macro));
                    this.selectedPrjMacros.Headers = list.ToDictionary(k => k.Key, v => v.Value); ;
                    return key;
                }
                else
                {
                    return null;
                }
            }
            else if (type == 1)
            {
                if (selectedPrjMacros.macros.ContainsKey(key) == false)
                {
                    var list = selectedPrjMacros.macros.ToList();
                    list.Add(new KeyValuePair<string, PrjMacro>(key, macro));
                    this.selectedPrjMacros.macros = list.ToDictionary(k => k.Key, v => v.Value); ;
                    return key;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
        public void RemoveMacro(string key, int type)
        {
            if (string.IsNullOrEmpty(key))
            {
                return;
            }
            if (type == 0)
            {
                // Removal happens in place on the current dictionary, unlike adding, which swaps
                // in a new one.
                if (selectedPrjMacros.Headers.ContainsKey(key) == true)
                {
                    selectedPrjMacros.Headers.Remove(key);
                }
            }
            else if (type == 1)
            {
                if (selectedPrjMacros.macros.ContainsKey(key) == true)
                {
                    selectedPrjMacros.macros.Remove(key);
                }
            }
            else
            {
                return;
            }

        }

        public void UpdateMacro(string key, PrjMacro macro, int type)
        {
            if (string.IsNullOrEmpty(key) || macro == null)
            {
                return;
            }
            if (type == 0)
            {
                if (selectedPrjMacros.Headers.ContainsKey(key) == true)
                {
                    // Only existing keys are replaced; an unknown key is ignored.
                    selectedPrjMacros.Headers[key] = macro;
                }
            }
            else if (type == 1)
            {
                if (selectedPrjMacros.macros.ContainsKey(key) == true)
                {
                    selectedPrjMacros.macros[key] = macro;
                }
            }
            else
            {
                return;
            }

        }
        public PrjMacro GetMacro(string key, int type)
        {
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }
            if (type == 0)
            {
                if (selectedPrjMacros.Headers.ContainsKey(key) == true)
                {
                    return selectedPrjMacros.Headers[key];
                }
            }
            else if (type == 1)
            {
                if (selectedPrjMacros.macros.ContainsKey(key) == true)
                {
                    return selectedPrjMacros.macros[key];
                }
            }
            else
            {
                return null;
            }
            // Also reached when the key is missing from the chosen dictionary.
            return null;
        }

        public Dictionary<string, PrjMacro> GetMacros(int type)
        {
            if (type == 0)
            {
                // Returns the live dictionary: in-place changes reach the project until AddMacro
                // swaps it out.
                return this.selectedPrjMacros.Headers;
            }
            else if (type == 1)
            {
                return this.selectedPrjMacros.macros;
            }
            return null;
        }
        public void SetMacros(Dictionary<string, PrjMacro> macros, int type)
        {
            // A null dictionary is ignored, and so is any type other than 0 or 1.
            if (macros == null)
            {
                return;
            }
            if (type == 0)
            {
                this.selectedPrjMacros.Headers = macros;

            }
            else if (type == 1)
            {
                this.selectedPrjMacros.macros = macros;
            }
        }
    }
    #endregion
}
