using System.Reflection.Emit;

namespace Hmi.LabelImport.CodeSys
{
    /// <inheritdoc />
    /// <summary>
    /// CodeSys 标签数据类型简单数据类型model
    /// </summary>
    public class CodeSysTypeSimple : CodeSysTypeBase
    {
        /// <summary>
        /// 交换字节数
        /// </summary>
        public int SwapSize { get; set; }

        public int NativeSize { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public string TypeClass { get; set; }

        /// <summary>
        /// 父类型
        /// </summary>
        public string BaseType { get; set; }

        /// <summary>
        /// 位偏移量
        /// </summary>
        public int BitOffset { get; set; }

        /// <summary>
        /// 类型别名
        /// </summary>
        public string AliasedType { get; set; }

        /// <summary>
        /// 类型别名Iec名
        /// </summary>
        public string AliasedIecName { get; set; }

        /// <summary>
        /// 潜在类型
        /// </summary>
        public string UnderlyingType { get; set; }

        /// <summary>
        /// 最小值
        /// </summary>
        public int LowerBorder { get; set; }

        /// <summary>
        /// 最大值
        /// </summary>
        public int UpperBorder { get; set; }
    }
}
