/*
 * Holds the project's sampling settings, with a settings object present from the start.
 */
using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The project's sampling settings.
    /// </summary>
    public class ModulesDevs
    {
        /// <summary>
        /// Starts with a value, so readers need not check for null.
        /// </summary>
        public DataHolder<SampleDataInfo> SampleDataInfo { get; } = new DataHolder<SampleDataInfo> { Value = new SampleDataInfo() };
    }
}
