using System.IO;

namespace Hmi.BaseTool
{
    /// <summary>
    /// File and folder helpers; relative paths are taken from the program folder.
    /// </summary>
    public static class FileHelper
    {
        public static string GetAbsolutePath(string relativePath)
        {
            return Path.GetFullPath(Path.Combine(HMIEnv.Ins.AppRootDir, relativePath));
        }

        /// <summary>
        /// Deletes the folder with all it holds, read-only files included.
        /// </summary>
        public static void DeleteDirectory(string dir)
        {
            if (!Directory.Exists(dir)) return;
            foreach (var file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
                File.SetAttributes(file, FileAttributes.Normal);
            Directory.Delete(dir, true);
        }
    }
}
