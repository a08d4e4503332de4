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
        private StringItem[] items = { new StringItem(0) };
        /// <summary>
        /// 置为 null 后，下次读取时按 Count 新建数组，各项由调用方填入
        /// </summary>
        public StringItem[] Items { get => items ?? (items = new StringItem[Count]); set => items = value; }
        public int Count { get; set; } = 1;
        /// <summary>
        /// 小数位数，-1 为不限
        /// </summary>
        public int DecimalNum { get; set; } = -1;
    }
}
