using Hmi.Project.Var;
using System;

namespace Hmi.Project.Units.OperationRecord
{
    /// <summary>
    /// 操作记录的打印设置
    /// </summary>
    [Serializable]
    public class OperationRecordSetPrint
    {
        public const string OperationRecordSetPrintDatavarName = "OperationRecordSetPrint";

        public bool IsEnableRecordSetPrint { get; set; }
        public DataVarIdRef ControlAddress { get; set; } = new DataVarIdRef();
    }
}
