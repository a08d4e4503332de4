using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The planned tasks of a channel.
    /// </summary>
    public class ChannelTasks
    {
        public int Frequency { get; set; }
        /// <summary>
        /// The list and holder are made with the object; they can be filled but not replaced.
        /// </summary>
        public List<DataVarIdRef> NotScreenByChs { get; } = new List<DataVarIdRef>();
        public DataHolder<int> RandomActVar { get; } = new DataHolder<int>();
    }
}
