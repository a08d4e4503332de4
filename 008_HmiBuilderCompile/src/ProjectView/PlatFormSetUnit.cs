using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The panel platform the project is made for.
    /// </summary>
    public class PlatFormSetUnit
    {
        public bool HasNandFlash { get; set; }
        public HMIHardwareType HMIType { get; set; }
        public HMIModel HMIModel { get; set; }
    }
}
