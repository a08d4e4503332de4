using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// A Codesys variable with its label path.
    /// </summary>
    public class CodeSysVarInfo : DataVarInfo
    {
        public CodeSysVarLabel PathGroup { get; set; }
        public string LabelName { get; set; }
    }
}
