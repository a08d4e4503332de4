using Hmi.Project.Enums;
using System;

namespace Hmi.Project.Var.Trig
{
    /// <summary>
    /// 字触发：变量与 value 按 relation2Value 比较成立时触发
    /// </summary>
    [Serializable]
    public class TrigRegVar : TrigVar
    {
        public Conditions relation2Value { get; set; }
        public double value { get; set; }
        /// <summary>
        /// 小数位数，-1 为不限
        /// </summary>
        public int DecimalNum { get; set; } = -1;
    }
}
