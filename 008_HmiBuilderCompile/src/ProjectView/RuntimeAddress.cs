using System;
using System.Collections.Generic;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The area and offset of a variable at run time.
    /// </summary>
    public class RuntimeAddress
    {
        public int nArea { get; set; }
        public int nOffset { get; set; }
    }
}
