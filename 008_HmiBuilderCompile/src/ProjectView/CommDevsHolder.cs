using System.Linq;
using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The project's devices as the compiler looks them up.
    /// </summary>
    public class CommDevsHolder
    {
        readonly HMIProject prj;
        public CommDevsHolder(HMIProject prj) { this.prj = prj; }
        /// <summary>
        /// The first device whose Description matches, or null when none does.
        /// </summary>
        public PrjDev GetPrjDev(string description) => prj.Devices.FirstOrDefault(d => d.Description == description);
        /// <summary>
        /// A null filter returns every device of the project.
        /// </summary>
        public List<PrjDev> GetPrjDevices(bool all, Func<PrjDev, bool> filter, ShapeCommMode[] modes, ShapeCommStyle[] styles)
            => prj.Devices.Where(d => filter == null || filter(d)).ToList();
    }
}
