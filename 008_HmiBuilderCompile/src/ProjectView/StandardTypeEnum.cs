/*
 * The panel standards.
 */
using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The panel standards.
    /// </summary>
    public enum StandardTypeEnum
    {
        /// <summary>
        /// Standard is zero, the default.
        /// </summary>
        Standard, SingCrystalII
    }
}
