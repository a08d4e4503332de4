using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// What the panel reads of an Omron EtherNet/IP device.
    /// </summary>
    public class CommPropertyOmron
    {
        public string RemoteAddress { get; set; }
        public ushort TargetOperateDataAryNum { get; set; }
        public List<OmronEIPLabel> TargetOperateDataAryHold { get; } = new List<OmronEIPLabel>();
    }
}
