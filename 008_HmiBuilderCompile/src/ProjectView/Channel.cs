using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// One channel.
    /// </summary>
    public class Channel
    {
        /// <summary>
        /// Every channel makes its own ChannelTasks, and it cannot be replaced.
        /// </summary>
        public ChannelTasks ChannelTasks { get; } = new ChannelTasks();
    }
}
