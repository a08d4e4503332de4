using System;
using System.Reflection.Emit;

namespace Hmi.LabelImport.CodeSys
{
    /// <summary>
    /// CodeSys 标签数据类型用户自定义数据类型子元素
    /// </summary>
    public class CodeSyUserDefElement : CodeSysTypeBase
    {
        /// <summary>
        /// 变量类型
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// 枚举值
        /// </summary>
        public string EnumValue { get; set; }

        /// <summary>
        /// 字节偏移
        /// </summary>
        public string ByteOffset { get; set; }

        /// <summary>
        /// 变量类型
        /// </summary>
        public string VarType { get; set; }

        /// <summary>
        /// 编译器偏移
        /// </summary>
        public int CompilerOffset { get; set; }

        /// <summary>
        /// 位偏移量
        /// </summary>
        public int BitOffset { get; set; }

        /// <summary>
        /// 继承关系 基类Name
        /// </summary>
        public string InheritedFrom { get; set; }

        /// <summary>
        /// 数据类型
        /// </summary>
        public string PropertyType { get; set; }

    }
}
