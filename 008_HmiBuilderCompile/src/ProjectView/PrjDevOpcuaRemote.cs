using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// A remote OPC UA device.
    /// </summary>
    public class PrjDevOpcuaRemote : PrjDev
    {
    }
}
