using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// A part of the project with generated variable properties.
    /// </summary>
    public class EnumableInfo
    {
        public List<GeneratedProperty> GeneratedProperties { get; } = new List<GeneratedProperty>();
    }
}
