using System;
using System.Reflection.Emit;

namespace Hmi.LabelImport.CodeSys
{
    /// <summary>
    ///  CodeSys V3.5 标签数据模型
    /// </summary>
    public class CodeSysModel
    {
        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// VarType
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// Access
        /// </summary>
        public string Access { get; set; }
        /// <summary>
        /// Comment
        /// </summary>
        public string Comment { get; set; }
    }
}
