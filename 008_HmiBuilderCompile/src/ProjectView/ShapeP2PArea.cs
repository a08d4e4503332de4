/*
 * Names the two point-to-point register areas.
 */
using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The point-to-point areas.
    /// </summary>
    public enum ShapeP2PArea
    {
        /// <summary>
        /// Numbered in order: LW is 0, LB is 1.
        /// </summary>
        LW, LB
    }
}
