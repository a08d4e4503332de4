/*
 * Lists, by device name, the devices the panel connects to first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Hmi.Project;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The devices the panel connects to first.
    /// </summary>
    public class ProjectPreConnectConfigFile
    {
        /// <summary>
        /// Drops null entries and keeps the input order; an empty list gives an empty list. A null
        /// list throws.
        /// </summary>
        public ProjectPreConnectConfigFile(List<PrjDevLocalP2P> devices) { Devices = devices.Where(d => d != null).Select(d => d.DevName).ToList(); }
        public List<string> Devices { get; }
    }
}
