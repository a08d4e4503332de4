/*
 * Gathers sub-screens referenced from the global window.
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
    /// Gathers sub-screens referenced from the global window.
    /// </summary>
    public class SubScreenCollectOptimization
    {
        /// <summary>
        /// One shared instance, created when the class is first used.
        /// </summary>
        public static SubScreenCollectOptimization Instance { get; } = new SubScreenCollectOptimization();
        public void ExtractSubScreenFromGlobalReference() { }
    }
}
