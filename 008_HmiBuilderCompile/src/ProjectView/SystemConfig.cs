using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The project's system configuration.
    /// </summary>
    public class SystemConfig
    {
        public bool IsUseVariableSingnature { get; set; }
    }
}
