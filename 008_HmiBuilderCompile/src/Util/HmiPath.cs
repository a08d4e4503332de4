using Hmi.Builder.Compile.CheckerModel;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Hmi.Builder.Compile.Util
{
    /// <summary>
    /// The panel's storage against what the project takes on it: the panel model's storage (hmi.db,
    /// in KB) is its one storage space, which holds the project alone; the project (prjPath, the
    /// open project's file) takes what its compile has put in the generated folder.
    /// </summary>
    public static class HmiPath
    {
        public static List<StorageSpaceInfo> GetStorageSpaceInfoList(string prjPath)
        {
            int kb = ModulesManager.Prj.Setting.SelSeries.Storage;
            // A model that gives no storage (not one of hmi.db's) holds nothing back.
            double storage = kb > 0 ? kb * 1024.0 : double.PositiveInfinity;
            return new List<StorageSpaceInfo> { new StorageSpaceInfo { TotalSpace = storage, FreeSpace = storage } };
        }

        public static StorageSpaceInfoReport GetStorageSpaceInfoReport(string prjPath)
        {
            var spaces = GetStorageSpaceInfoList(prjPath);
            return new StorageSpaceInfoReport
            {
                TotalSpace = Directory.CreateDirectory(ProjectPath.Instance.GeneratedFolder).GetFiles("*", SearchOption.AllDirectories).Sum(file => file.Length),
                MaxFreeSpaceInfo = spaces.First(n => n.TotalSpace == spaces.Max(w => w.TotalSpace)),
            };
        }
    }
}
