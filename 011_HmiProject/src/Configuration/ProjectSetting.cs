using Hmi.Core;
using System.IO;

namespace Hmi.Project.Configuration
{
    /// <summary>
    /// Where the open project lies, as the simulator and the PC runtime export read it (the panel
    /// settings are Hmi.Project.ProjectSetting). RenewInstance takes the project open now.
    /// </summary>
    public class ProjectSetting
    {
        private static ProjectSetting instance;
        private readonly HMIProject project;

        private ProjectSetting(HMIProject project)
        {
            this.project = project;
        }

        private static string ProjectFile => (HMICore.Ins.Project as HMIProject)?.Info.Path ?? string.Empty;

        /// <summary>
        /// The project's file without its extension; the compile's outputs are named after it.
        /// </summary>
        public static string ProjectFullPath => Path.Combine(ProjectPath, Path.GetFileNameWithoutExtension(ProjectFile));

        /// <summary>
        /// The folder of the project's file; empty while no project is open
        /// </summary>
        public static string ProjectPath => ProjectFile == "" ? "" : Path.GetDirectoryName(Path.GetFullPath(ProjectFile));

        public static ProjectSetting RenewInstance()
        {
            instance = new ProjectSetting(HMICore.Ins.Project as HMIProject);
            return instance;
        }

        public HMIProject GetCurrentPrj()
        {
            return project;
        }
    }
}
