using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// What a shape compiles to.
    /// </summary>
    public class PageCode
    {
        public List<DataTypeIdUnit> dataTypeIdUnit { get; } = new List<DataTypeIdUnit>();
    }
}
