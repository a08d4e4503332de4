/*
 * Defines the part every advanced function shares (name, kind and trigger) and a field-by-field
 * equality check. Subclasses compare their own fields first and then call this base check.
 */
using Hmi.Project.Var;
using System;

namespace Hmi.Project.Units.AdvanceFunction
{
    /// <summary>
    /// 高级功能的基类：名称、类型与触发条件
    /// </summary>
    [Serializable]
    public class BaseAdvanceFunction
    {
        public string FunctionName { get; set; } = string.Empty;
        public AdvanceFunctionType FunctionType { get; set; }
        public AdvanceFuncTrigSet TrigSet { get; set; } = new AdvanceFuncTrigSet();

        public virtual bool Equals(BaseAdvanceFunction baseAdvanceFunction)
        {
            if (baseAdvanceFunction == null) return false;
            // Only the trigger mode and trigger variable are compared. Two functions whose bit
            // condition, word condition or word value differ still count as equal.
            return FunctionName == baseAdvanceFunction.FunctionName
                && FunctionType == baseAdvanceFunction.FunctionType
                && TrigSet.Trigmod == baseAdvanceFunction.TrigSet.Trigmod
                && TrigSet.TrigDatavrIdRef.Cmp(baseAdvanceFunction.TrigSet.TrigDatavrIdRef);
        }
    }

    /// <summary>
    /// 高级功能的类型
    /// </summary>
    public enum AdvanceFunctionType
    {
        CallWindow,
        CloseWindow,
        调用宏,
        调用系统指令,
        COM,
        UDisk,
        SDCard,
        SysParam,
        DataTransfer,
        /// <summary>
        /// These names are aliases with the same values as the members above, so either spelling
        /// gives the same function type.
        /// </summary>
        callWindow = CallWindow,
        closeWindow = CloseWindow,
        CallMacro = 调用宏,
        CallSysCmd = 调用系统指令,
    }

    /// <summary>
    /// 高级功能的触发：Trigmod 0 为位触发，1 为字触发
    /// </summary>
    [Serializable]
    public class AdvanceFuncTrigSet
    {
        public int Trigmod { get; set; }
        public DataVarIdRef TrigDatavrIdRef { get; set; } = new DataVarIdRef();
        public int BitTrigCondition { get; set; }
        public int WordTrigCondition { get; set; }
        public double WordTrigValue { get; set; }
    }
}
