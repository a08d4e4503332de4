/*
 * Runs the sub-builders, then finishes the binary data writer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Hmi.Project;
using Hmi.Project.Var;
using Hmi.Project.Modules;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// Runs the sub-builders after the checks.
    /// </summary>
    public class SubBuilderMgr
    {
        /// <summary>
        /// Ignores the project and always builds with DstPath.
        /// </summary>
        public bool Build(HMIProject prj) => Build(PathSearchHandling.DstPath);
        /// <summary>
        /// RunEnd follows only after the sub-builders return. Returns true unless an exception is
        /// thrown.
        /// </summary>
        public bool Build(PathSearchHandling path) { BuildHelper.CallSubBuilder(path); BinaryDataWorker.RunEnd(); return true; }
    }
}
