using Hmi.BaseTool;
using System;
using System.IO;

namespace Hmi.Tool.Service
{
    /// <summary>
    /// Folders of a simulation: the project's work folder, the compile's output that the
    /// simulator reads, and the folder of the simulator programs. Each may be set; unset, they
    /// follow the open project and the program's folder.
    /// </summary>
    public static class PathService
    {
        private static string prjPath;
        private static string simulateSourcePath;
        private static string simulateRunPath;

        /// <summary>
        /// Ends with a separator, so that a folder name may be appended to it.
        /// </summary>
        public static string PrjPath
        {
            get
            {
                string path = prjPath ?? HMIBaseTool.Ins.Env.TemporaryPrjPath ?? string.Empty;
                return path.EndsWith(Path.DirectorySeparatorChar.ToString()) ? path : path + Path.DirectorySeparatorChar;
            }
            set { prjPath = value; }
        }

        public static string SimulateSourcePath
        {
            get { return simulateSourcePath ?? Path.Combine(PrjPath, "Output"); }
            set { simulateSourcePath = value; }
        }

        public static string SimulateRunPath
        {
            get { return simulateRunPath ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Simulator"); }
            set { simulateRunPath = value; }
        }
    }
}
