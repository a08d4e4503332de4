using System.IO;
using System.IO.Compression;

namespace Hmi.BaseTool
{
    public static class ZipHelper
    {
        /// <summary>
        /// Unpacks the zip archive into the folder, which is created when missing.
        /// </summary>
        public static void UnZip(string zipPath, string targetDir)
        {
            Directory.CreateDirectory(targetDir);
            ZipFile.ExtractToDirectory(zipPath, targetDir);
        }
    }
}
