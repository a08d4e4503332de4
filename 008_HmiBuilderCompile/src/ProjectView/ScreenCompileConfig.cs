/*
 * Settings for how screens are compiled.
 */
using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// How screens are compiled.
    /// </summary>
    public class ScreenCompileConfig
    {
        /// <summary>
        /// Defaults to the machine's processor count.
        /// </summary>
        public int TaskNumber { get; set; } = Environment.ProcessorCount;
        /// <summary>
        /// Zero until set.
        /// </summary>
        public int ScreenFileFormat { get; set; }
        /// <summary>
        /// Zero until set.
        /// </summary>
        public int PPtImgCommonCount { get; set; }
    }
}
