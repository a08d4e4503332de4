/*
 * One sampling group.
 */
using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// One sampling group.
    /// </summary>
    public class SampleGroup
    {
        /// <summary>
        /// False by default until set.
        /// </summary>
        public bool Enable { get; set; }
    }
}
