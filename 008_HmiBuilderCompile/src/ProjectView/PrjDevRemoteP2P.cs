using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The remote end of a point-to-point link.
    /// </summary>
    public class PrjDevRemoteP2P : PrjDev
    {
    }
}
