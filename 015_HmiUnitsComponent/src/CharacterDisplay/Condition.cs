using Hmi.Project.Var;
using System;

namespace Hmi.Units.Component.CharacterDisplay
{
    /// <summary>
    /// 比较符
    /// </summary>
    [Serializable]
    public class Condition
    {
        /// <summary>
        /// 变量引用
        /// </summary>
        public DataVarId Dat { get; set; }
        /// <summary>
        /// 运算符
        /// </summary>
        public string Op { get; set; }
        /// <summary>
        /// 比较值
        /// </summary>
        public float Cmpval { get; set; }
    }
}
