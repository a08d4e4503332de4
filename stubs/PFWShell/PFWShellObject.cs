// Stand-in for the PFW shell program, the outside runtime that CompileCaller.CallCompile asks to
// stop and to compile the project. The program can't be had here: this plain stand-in lets the
// compile path run. It answers "NoFile" until ProjectFile (by default the open project's file) names a file that exists, then one
// "Map<i>=<points>" line per real-time trend map (the points set in TrendPoints), "<Br>" after
// each, as CallCompile parses them. Its output, the files the simulator takes from
// PathService.SimulateSourcePath, it writes there holding the name of the project file it compiled.
using Hmi.Builder.Compile.CfgFile;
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

        private static readonly string[] OutputFiles =
        {
            DevicesCfgFile.DevicesFilename, CommonDefine.Hmi_Pages_Conf_File_Name, CommonDefine.Hmi_Main_Config_File_Name,
            CommonDefine.Hmi_Platform_Config_File_Name, CommonDefine.Hmi_Macro_Config_File_Name, VariablesCfgFile.Filename,
            CommonDefine.Hmi_Macro_Bin_File_Name, ConfigCfgFile.DriverSetFilename, CommonDefine.Udl_File_Name,
            CommonDefine.Udl_async_File_Name, GroupsCfgFile.Filename, PagesCfgFile.Filename, PageCtrlsCfgFile.Filename,
            AlarmsCfgFile.Filename, AlarmParamsCfgFile.Filename, AlarmChangeCfgFile.Filename, DefaultStatesCfgFile.Filename,
        };

        public string ComplieProject()
        {
            if (string.IsNullOrEmpty(ProjectFile) || !File.Exists(ProjectFile))
                return "NoFile";
            Directory.CreateDirectory(Hmi.Tool.Service.PathService.SimulateSourcePath);
            foreach (var name in OutputFiles)
                File.WriteAllText(Path.Combine(Hmi.Tool.Service.PathService.SimulateSourcePath, name), name == GroupsCfgFile.Filename ? "" : ProjectFile);
            var reply = new StringBuilder();
            for (int i = 0; i < TrendPoints.Length; i++)
                reply.Append("RealTrend: Map").Append(i).Append(" = ").Append(TrendPoints[i]).Append("<Br>");
            return reply.ToString();
        }
    }
}
