/*
 * Holds the project's data-variable list and, keyed by device number, its label trees, point
 * devices and window variables. The two string-keyed maps keep user-defined labels apart from
 * system labels.
 */
using Hmi.Project.Control;
using Hmi.Project.Modules.Var;
using Hmi.Project.Var;
using System;
using System.Collections.Generic;

namespace Hmi.Project
{
    /// <summary>
    /// 工程的变量与标签：数据变量表（下标即变量编号）、各设备的标签与点设备
    /// </summary>
    [Serializable]
    public class ProjectPortVarsInfo
    {
        /// <summary>
        /// Because the index is the variable number, removing or inserting an item in the middle
        /// shifts every later variable to a new number.
        /// </summary>
        public List<DataVarInfo> DataVars = new List<DataVarInfo>();
        public Dictionary<string, DataVarLabel> UserDefineDatavarLabels = new Dictionary<string, DataVarLabel>();
        public Dictionary<string, DataVarLabel> SystemDataVarLabels = new Dictionary<string, DataVarLabel>();
        /// <summary>
        /// 旧版工程的单个 CodeSys 标签树，载入时移入 CodeSysDic
        /// </summary>
        public CodeSysVarLabel CodeSysVarLabels;
        /// <summary>
        /// 设备编号 -> CodeSys 标签树
        /// </summary>
        public Dictionary<int, CodeSysVarLabel> CodeSysDic = new Dictionary<int, CodeSysVarLabel>();
        public Dictionary<int, List<OmronEIPLabel>> OmronEIPLabels = new Dictionary<int, List<OmronEIPLabel>>();
        public Dictionary<int, List<PouLabel>> PouLabels = new Dictionary<int, List<PouLabel>>();
        public Dictionary<int, OpcuaServerTreeNodeBase> OpcuaServerTreeNodeBase = new Dictionary<int, OpcuaServerTreeNodeBase>();
        /// <summary>
        /// 设备编号 -> 点设备
        /// </summary>
        public Dictionary<int, PrjPointDevice> Points = new Dictionary<int, PrjPointDevice>();
        public Dictionary<int, WinVars> WinVarsDic = new Dictionary<int, WinVars>();
    }
}
