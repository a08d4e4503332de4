using System;
using System.Collections.Generic;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// What a compile notes of an Omron label.
    /// </summary>
    public class OmronCompileLabel
    {
        public string LinearPath { get; set; }
        public List<ushort> BuildMask { get; set; }
        public CodesysOmronArrayType ArrayType { get; set; }
    }
}
