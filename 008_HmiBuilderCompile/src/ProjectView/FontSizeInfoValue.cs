/*
 * Holds two integer font sizes, A and B, both 0 until set.
 */
using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The two font sizes.
    /// </summary>
    public class FontSizeInfoValue
    {
        public int A { get; set; }
        public int B { get; set; }
    }
}
