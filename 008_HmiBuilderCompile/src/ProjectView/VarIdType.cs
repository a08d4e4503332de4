using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The kinds of variable reference.
    /// </summary>
    public enum VarIdType
    {
        Normal, CodeSys, Omron, P2P, IndirectRef, OpcUa, OpcDa, KeyboardPeopelUser
    }
}
