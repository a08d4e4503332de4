/*
 * One station.
 */
using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// One station.
    /// </summary>
    public class Station
    {
        /// <summary>
        /// Starts with one channel, so the list is never empty at creation.
        /// </summary>
        public List<Channel> Channels { get; } = new List<Channel> { new Channel() };
    }
}
