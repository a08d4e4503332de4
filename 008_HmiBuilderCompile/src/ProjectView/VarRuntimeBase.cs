using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// A variable as the panel uses it at run time.
    /// </summary>
    public class VarRuntimeBase
    {
        public int UniqueIndex { get; set; }
        public VarIdType IdType { get; set; }
    }
}
