/*
 * Holds the project's font size information.
 */
using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The project's fonts.
    /// </summary>
    public class PrjFont
    {
        /// <summary>
        /// Created with the object and never replaced.
        /// </summary>
        public FontSizeInfo FontSizeInfo { get; } = new FontSizeInfo();
    }
}
