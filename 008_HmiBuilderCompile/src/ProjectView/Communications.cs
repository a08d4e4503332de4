/*
 * Holds the project's station list, which starts with one default Station rather than empty.
 */
using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The project's stations.
    /// </summary>
    public class Communications
    {
        public List<Station> Stations { get; } = new List<Station> { new Station() };
    }
}
