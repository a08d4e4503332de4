using System.Collections.Generic;
using System.Reflection.Emit;

namespace Hmi.LabelImport.CodeSys
{
    /// <summary>
    ///  CodeSys 标签数据类型用户自定义数据类型model
    /// </summary>
    public class CodeSysTypeUserDef : CodeSysTypeBase
    {
        /// <summary>
        /// 原生字节数
        /// </summary>
        public int NativeSize { get; set; }

        /// <summary>
        /// 交换字节数
        /// </summary>
        public int SwapSize { get; set; }

        public short FBlockType { get; set; }

        public short FBlockCode { get; set; }


        /// <summary>
        ///类型
        /// </summary>
        public string TypeClass { get; set; }
        /// <summary>
        /// POU类型
        /// </summary>
        public string PouClass { get; set; }
        /// <summary>
        /// 父类型
        /// </summary>
        public string BaseType { get; set; }

        /// <summary>
        /// 类型别名
        /// </summary>
        public string AliasedType { get; set; }

        /// <summary>
        /// 类型别名Iec名
        /// </summary>
        public string AliasedIecName { get; set; }

        /// <summary>
        /// 用户自定义类型
        /// </summary>
        public List<CodeSyUserDefElement> TypeList { get; set; }
    }
}
