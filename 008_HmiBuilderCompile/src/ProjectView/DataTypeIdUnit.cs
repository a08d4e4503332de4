using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The variable indexes one shape uses.
    /// </summary>
    public class DataTypeIdUnit
    {
        public List<int> Indexes { get; } = new List<int>();
        public IEnumerable<int> ConvertIntIndex() => Indexes;
    }
}
