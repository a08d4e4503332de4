/*
 * Groups the screen and variable compile settings; both are created with the object and are
 * get-only, so callers change them in place.
 */
using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The compile settings of a project.
    /// </summary>
    public class CompileConfig
    {
        public ScreenCompileConfig ScreenCompileConfig { get; } = new ScreenCompileConfig();
        public VariableCompileConfig VariableCompileConfig { get; } = new VariableCompileConfig();
    }
}
