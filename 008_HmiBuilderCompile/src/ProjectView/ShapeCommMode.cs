using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The device communication modes.
    /// </summary>
    public enum ShapeCommMode
    {
        Normal, P2P_Active, CodesysControl
    }
}
