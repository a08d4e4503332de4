using System;

namespace Hmi.Core.Storage
{
    /// <summary>
    /// The open project as the compile asks for it (the one HMICore holds), and when the last compile began and ended.
    /// </summary>
    public class ProjectManager
    {
        public static ProjectManager Instance { get; } = new ProjectManager();

        public Hmi.Project.HMIProject CurrentProject => HMICore.Ins.Project as Hmi.Project.HMIProject;

        public DateTime CompileTBegin { get; set; } = DateTime.Now;

        public DateTime CompileTEnd { get; set; }
    }
}
