using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The local end of a point-to-point link.
    /// </summary>
    public class PrjDevLocalP2P : PrjDev
    {
    }
}
