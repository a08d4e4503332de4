using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// A variable property generated for a part.
    /// </summary>
    public class GeneratedProperty
    {
        public DataVarIdRef ID { get; set; }
        public Tuple<object, object> AssignedProperty { get; set; }
    }
}
