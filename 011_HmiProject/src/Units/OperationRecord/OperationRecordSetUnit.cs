using Hmi.Project.Var;
using System;

namespace Hmi.Project.Units.OperationRecord
{
    /// <summary>
    /// 操作记录的设置：是否启用、存储位置与文件命名
    /// </summary>
    [Serializable]
    public class OperationRecordSetUnit
    {
        public const string OperationRecordSetDatavarName = "OperationRecordSet";

        public bool Enable { get; set; }
        /// <summary>
        /// 存储位置，3 为外部存储
        /// </summary>
        public int StoragePosition { get; set; }
        /// <summary>
        /// 文件命名方式，3 为由变量 DynamicfileNameIdRef 给出
        /// </summary>
        public int FileNameMode { get; set; }
        public DataVarIdRef DynamicfileNameIdRef { get; set; } = new DataVarIdRef();
    }
}
