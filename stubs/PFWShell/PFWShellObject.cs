// Stand-in for the PFW shell program, the outside runtime that CompileCaller.CallCompile asks to
// stop and to compile the project. The program can't be had here: this plain stand-in lets the
// compile path run. It answers "NoFile" until ProjectFile (by default the open project's file) names a file that exists, then one
// "Map<i>=<points>" line per real-time trend map (the points set in TrendPoints), "<Br>" after
// each, as CallCompile parses them.
using System.IO;
using System.Text;

namespace Hmi.Builder.Compile
{
    public class PFWShellObject
    {
        /// <summary>
        /// The project file the shell compiles
        /// </summary>
        private string projectFile;

        /// <summary>
        /// The project file to compile: the one open in the designer unless set.
        /// </summary>
        public string ProjectFile
        {
            get => projectFile ?? (Hmi.Core.HMICore.Ins.Project as Hmi.Project.HMIProject)?.Info.Path;
            set => projectFile = value;
        }

        /// <summary>
        /// Coordinate points of each real-time trend map
        /// </summary>
        public int[] TrendPoints { get; set; } = new int[0];

        public bool Running { get; private set; } = true;

        public void EndProgram()
        {
            Running = false;
        }

        public string ComplieProject()
        {
            if (string.IsNullOrEmpty(ProjectFile) || !File.Exists(ProjectFile))
                return "NoFile";
            var reply = new StringBuilder();
            for (int i = 0; i < TrendPoints.Length; i++)
                reply.Append("RealTrend: Map").Append(i).Append(" = ").Append(TrendPoints[i]).Append("<Br>");
            return reply.ToString();
        }
    }
}
