using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// How variables are compiled.
    /// </summary>
    public class VariableCompileConfig
    {
        public bool VariableCompress { get; set; }
    }
}
