using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// An OPC UA server folder node.
    /// </summary>
    public class OpcuaServerFolderNode : Hmi.Project.Modules.Var.OpcuaServerTreeNodeBase
    {
        public OpcuaServerFolderNode() : base(true) { }
    }
}
