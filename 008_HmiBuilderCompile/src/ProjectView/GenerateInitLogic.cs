/*
 * Writes the project's name into an InitLogic.txt file in the generated output.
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
    /// Writes the initial logic file.
    /// </summary>
    public class GenerateInitLogic
    {
        /// <summary>
        /// The folder is joined by plain concatenation, so it needs its own trailing separator. An
        /// existing file is replaced.
        /// </summary>
        public void InitializationLogic(HMIProject prj, string folder) => File.WriteAllText(prj.GetGeneratedPath(folder + "InitLogic.txt"), prj.Info.PrjName);
    }
}
