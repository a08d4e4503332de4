using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// An OPC UA server node that stands for a variable.
    /// </summary>
    public class OpcuaServerFileNode : Hmi.Project.Modules.Var.OpcuaServerTreeNodeBase
    {
        public OpcuaServerFileNode() : base(false) { }
        public DataVarIdRef DataVar { get; set; } = new DataVarIdRef();
        public DataVarIdRef GetChildDataVar() => DataVar;
    }
}
