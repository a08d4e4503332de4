using System.Reflection.Emit;

namespace Hmi.LabelImport.CodeSys
{
    /// <summary>
    /// CodeSys 标签导入基类
    /// </summary>
    public class CodeSysTypeBase
    {
        /// <summary>
        /// Identifier of the type or element as read from the export; the IEC name, size and
        /// comment below are kept alongside it.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Iec类型名
        /// </summary>
        public string IecName { get; set; }

        /// <summary>
        /// 字节大小
        /// </summary>
        public int Size { get; set; }

        /// <summary>
        /// 注释
        /// </summary>
        public string Comment { get; set; }

        public string NodeName { get; set; }

        public string Type { get; set; }
    }
}
