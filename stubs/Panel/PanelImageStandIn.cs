// Stand-in for the panel's own files that a compile packs into the download: the runtime images of a
// panel model (the HMI bin and its master bin) and the native library that writes the panel's save
// (key data) and sampling files. Neither can be had here: this plain stand-in has one model, the
// stand-in panel, writes its two image files under the program's HMI/Bin folder when they are
// missing, each holding its name, and writes the save files with the project's name and the
// sampling files with the project's sampling settings.
using System;
using System.IO;
using Hmi.Project;

namespace Hmi.Builder.Compile
{
    public enum HMIModel { StandInPanel }

    public enum MasterImage { StandInPanel }

    public enum MasterImageType { HMI }

    public static class MakeBinPath
    {
        public static string HmiBinFileName => ProjectPath.Instance.DownloadFolder + "Hmi.bin";
        public static string HmiBinFile => Image("Hmi.img");

        internal static string Image(string name)
        {
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HMI", "Bin", name);
            if (!File.Exists(path))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, name);
            }
            return path;
        }
    }

    public static class MasterBinPath
    {
        public static string HmiMasterBinFile => MakeBinPath.Image("HmiMaster.img");
    }

    public class ConfigBinFileInfo
    {
        readonly HMIProject prj;
        public ConfigBinFileInfo(HMIProject prj) { this.prj = prj; }

        /// <summary>True when the sampling file is written.</summary>
        public bool SampleMessageFile(string path) => WriteSample(path);
        public bool SampleCalFile(string path) => WriteSample(path);
        public bool SampleDateFile(string path) => WriteSample(path);

        /// <summary>True when the save file could not be written, as the native library answers.</summary>
        public bool HmiSaveFileClose(string path) => !WriteSave(path);
        public bool HmiSaveFileBackup(string path) => !WriteSave(path);
        public bool HmiSaveFileProject(string path) => !WriteSave(path);

        bool WriteSample(string path)
        {
            JsonDataHelp.SaveDataToJsonFile(path, prj.Pages.GlobalWindow.DataSimple);
            return true;
        }

        bool WriteSave(string path)
        {
            File.WriteAllText(path, prj.Info.PrjName);
            return true;
        }
    }
}
