using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The OPC UA server node kinds.
    /// </summary>
    public enum OpcuaServerNodeType
    {
        Folder, File
    }
}
