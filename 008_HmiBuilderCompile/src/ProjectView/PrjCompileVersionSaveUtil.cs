/*
 * Writes the project's compile version to a text file through one shared instance.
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
    /// Writes the compile version beside the header file.
    /// </summary>
    public class PrjCompileVersionSaveUtil
    {
        public static PrjCompileVersionSaveUtil Instance { get; } = new PrjCompileVersionSaveUtil();
        /// <summary>
        /// ".ver" is appended to the path, so header path X gives file X.ver, overwritten by each
        /// compile.
        /// </summary>
        public void SaveVersion(string path) => File.WriteAllText(path + ".ver", HMIProject.Version.ToString());
    }
}
