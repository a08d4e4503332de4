using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The panel hardware kinds.
    /// </summary>
    public enum HMIHardwareType
    {
        HMI, HMIBC
    }
}
