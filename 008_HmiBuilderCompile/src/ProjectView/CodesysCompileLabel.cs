using System;
using System.Collections.Generic;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// What a compile notes of a Codesys label.
    /// </summary>
    public class CodesysCompileLabel
    {
        public Dictionary<string, string> ValueAttrs { get; set; }
        /// <summary>
        /// Factor starts as {1, 1}. Every other member starts at its default, with ValueAttrs null.
        /// </summary>
        public int[] Factor { get; set; } = { 1, 1 };
        public string AliasName { get; set; }
        public int CPUDataAddress { get; set; }
        public int InDataLength { get; set; }
        public int OutDataLength { get; set; }
        public string LabelName { get; set; }
    }
}
