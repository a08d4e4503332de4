using Hmi.Project.Units.Comm;
using Hmi.Project.Var;
using System;

namespace Hmi.Project.Units
{
    /// <summary>
    /// 可变字符串：按变量 SrcIdRef 的值显示 Items 中的一项
    /// </summary>
    [Serializable]
    public class VarStringUnit : MoveableDisplayUnit
    {
        public DataVarIdRef SrcIdRef { get; set; } = new DataVarIdRef();
        public StringItem[] Items { get; set; } = new StringItem[0];
        public int Count { get; set; }
        /// <summary>
        /// 小数位数，-1 为不限
        /// </summary>
        public int DecimalNum { get; set; } = -1;
    }
}
