/*
 * Holds the project's module settings.
 */
using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The project's module settings.
    /// </summary>
    public class ModulesConfig
    {
        /// <summary>
        /// Made once with the config and never replaced, so its fields are changed in place.
        /// </summary>
        public RtcDateHold RtcDateHold { get; } = new RtcDateHold();
    }
}
