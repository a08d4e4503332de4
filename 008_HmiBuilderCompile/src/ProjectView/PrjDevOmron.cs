/*
 * An Omron device that carries its own communication properties.
 */
using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// An Omron EtherNet/IP device.
    /// </summary>
    public class PrjDevOmron : PrjDev
    {
        /// <summary>
        /// Created with the device and never replaced.
        /// </summary>
        public CommPropertyOmron CommPropertys { get; } = new CommPropertyOmron();
    }
}
