using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The random trigger default file.
    /// </summary>
    public class RandActResSet
    {
        public int IninitialValue { get; set; }
    }
}
