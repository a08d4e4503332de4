using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The pulse setting of a Codesys array element.
    /// </summary>
    public class VarPulseCfgStru
    {
        public ushort VarPulseId { get; set; }
        public ushort VarPulsePeriod { get; set; }
    }
}
