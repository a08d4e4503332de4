using System;
using System.Collections.Generic;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The signal column of the operation record.
    /// </summary>
    public class XinHaoSet
    {
        public List<DataVarIdRef> DataList { get; } = new List<DataVarIdRef>();
    }
}
