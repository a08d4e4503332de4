using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The planned-task channel file.
    /// </summary>
    public class ChannelTasksSet
    {
        public int Frequency { get; set; }
        /// <summary>
        /// Tasks are added to this list; the property itself cannot be swapped.
        /// </summary>
        public List<ChannelTask> channelTaskList { get; } = new List<ChannelTask>();
        public class ChannelTask { public string Name { get; set; } public string Data { get; set; } }
    }
}
