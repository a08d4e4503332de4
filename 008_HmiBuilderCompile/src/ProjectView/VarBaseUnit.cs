using System;
using System.Collections.Generic;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The variable settings of a control.
    /// </summary>
    public class VarBaseUnit
    {
        public bool VariableUnitEnableFlag { get; set; }
        public VarRuntimeBase RuntimeRdUnit { get; } = new VarRuntimeBase();
    }
}
