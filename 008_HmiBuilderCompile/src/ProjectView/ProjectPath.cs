/*
 * Builds every path the compile uses under a Compile folder in the project setting's path:
 * Generated for working files and Download for the files sent to the panel. The root is read again
 * on each call, and many getters create the folder they point into as a side effect. Some members
 * return bare file names for callers to join themselves. The digest step lists every download file
 * in one MD5 file.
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
    /// Where a compile writes its files: the Compile folder beside the open project's file.
    /// </summary>
    public class ProjectPath
    {
        /// <summary>
        /// One shared instance; its only stored member is ChildPaths.
        /// </summary>
        public static ProjectPath Instance { get; } = new ProjectPath();
        /// <summary>
        /// Recomputed on each use, so a different project setting moves every path below it.
        /// </summary>
        string Root => Path.Combine(Hmi.Project.Configuration.ProjectSetting.ProjectPath, "Compile");
        public string GeneratedFolder => Path.Combine(Root, "Generated");
        /// <summary>
        /// Creates the folder on each read and ends with a separator, so callers can append a file
        /// name directly.
        /// </summary>
        public string DownloadFolder => Directory.CreateDirectory(Path.Combine(Root, "Download")).FullName + Path.DirectorySeparatorChar;
        public ChildPaths ChildPaths { get; } = new ChildPaths();
        /// <summary>
        /// Creates only the Generated folder. For example, "HmiHeader.bin" becomes
        /// &lt;project&gt;/Compile/Generated/HmiHeader.bin.
        /// </summary>
        public string GetGeneratedPath(string name) => Path.Combine(Directory.CreateDirectory(GeneratedFolder).FullName, name);
        /// <summary>
        /// For example, child "Screen" and screen index 3 give Generated/Screen/3/, created and
        /// ending with a separator.
        /// </summary>
        public string GetGeneratedPath(string child, CompileScreen screen) => Directory.CreateDirectory(Path.Combine(GeneratedFolder, child, screen.Index.ToString())).FullName + Path.DirectorySeparatorChar;
        public string GetGeneratedScreenPath(CompileScreen screen) => GetGeneratedPath("Screen", screen);
        /// <summary>
        /// A relative path with no folder created, unlike the generated screen path.
        /// </summary>
        public string GetScreenPath(CompileScreen screen) => Path.Combine("Screen", screen.Index.ToString());
        /// <summary>
        /// Uses the type name plus the hash code when the shape has no CtrlName, and creates a
        /// folder per window number.
        /// </summary>
        public string GetObjPath(HMIProject prj, Hmi.OBVITEC.Core.Shape.BaseShape shape) => Path.Combine(Directory.CreateDirectory(Path.Combine(GeneratedFolder, ChildPaths.Obj_Screen, shape.WinNo.ToString())).FullName, (shape.CtrlName ?? shape.GetType().Name + "_" + shape.GetHashCode()) + ".obj");
        /// <summary>
        /// Builds the name only and creates no folder.
        /// </summary>
        public string GetGenerateScreenFlagDirectoryName(string name, bool common = false) => Path.Combine(GeneratedFolder, (common ? "CommonFlag_" : "ScreenFlag_") + name);
        public string GetGeneratedScreenBottomFlag() => Path.Combine(GeneratedFolder, "ScreenBottomFlag");
        public string GetGenerateSavePath(PPTShape ppt) => GetGeneratedPath("Save_" + ppt.GetHashCode());
        /// <summary>
        /// Searches all of Generated recursively for names containing "_Init0". Returns an empty
        /// list when the folder is missing. The order it returns decides the order of bytes in
        /// 0_Page.bin.
        /// </summary>
        public List<string> GetScreenInit0() => Directory.Exists(GeneratedFolder) ? Directory.GetFiles(GeneratedFolder, "*_Init0*", SearchOption.AllDirectories).ToList() : new List<string>();
        public string SaveCheckPath => GetGeneratedPath("SaveCheck.bin");
        /// <summary>
        /// Bare file name, to be joined to a folder by the caller.
        /// </summary>
        public string KeepActionBasePath => "KeepActionBase.bin";
        public string HeaderFile => GetGeneratedPath("HmiHeader.bin");
        public string P2pDataAddrMappingFile => GetGeneratedPath("P2PDataAddrMapping.json");
        public string P2pConfig => GetGeneratedPath("P2PConfig.json");
        public string P2pConfigDownLoadFile => Path.Combine(DownloadFolder, "P2PConfig.json");
        public string FntPath => "Font.fnt";
        public string AlarmFileName => EnumFileName.ALARM;
        public string SampleMsgFile => GetGeneratedPath(EnumFileName.SAMPLE_MSG);
        public string SampleCalFile => GetGeneratedPath(EnumFileName.SAMPLE_CAL);
        public string SampleDateFile => GetGeneratedPath(EnumFileName.SAMPLE_DATE);
        public string SampleCommonJsonFile => GetGeneratedPath(EnumFileName.SAMPLE_JSON);
        public string ConfigPath => GetGeneratedPath("Config_" + EnumFileName.CONFIGINFO);
        public string BkPath => GetGeneratedPath("Backup_" + EnumFileName.BACKUPINFO);
        public string PrjPath => GetGeneratedPath("Project_" + EnumFileName.PROJECTINFO);
        public string RecipeFile => EnumFileName.RECIPEFILE;
        /// <summary>
        /// The same name as RecipeFile.
        /// </summary>
        public string FourFileName => EnumFileName.RECIPEFILE;
        public string FontSizePath => "FontSize.bin";
        public string ReportMaxNumberFile => GetGeneratedPath("ReportMaxNumber.txt");
        public string ChTaskJsonFile => GetGeneratedPath("ChannelTasks.json");
        public string RandTriggerJsonFile => GetGeneratedPath("RandTrigger.json");
        // The save clears and refills each control's variable lists, which the shape file tasks still running read.
        public void SaveProject(HMIProject prj) { TaskScheduler.WaitAll(); Hmi.Project.ProjectManager.Ins.Save(prj, prj.Info.Path); }
        public void MakeBottomShapeStyle() { }
        public bool CreationMD5InfoFiles(PathSearchHandling? path)
        {
            // Skips the digest list itself. Each call reads and rewrites that list, replacing the
            // file's earlier line.
            foreach (var file in new DirectoryInfo(DownloadFolder).GetFiles().Where(f => f.Name != "MD5_Project.md5"))
                MD5Manager.GeneraterMd5Info(DownloadFolder, "MD5_Project.md5", file);
            // Returns true whenever the loop finishes; file errors are thrown rather than
            // returned.
            return true;
        }
    }
}
