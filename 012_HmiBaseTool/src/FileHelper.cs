using System.IO;
using System.Security.AccessControl;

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

        /// <summary>
        /// A file or a folder exists at the path.
        /// </summary>
        public static bool PathExists(string path)
        {
            return File.Exists(path) || Directory.Exists(path);
        }

        /// <summary>
        /// Another process holds the file so that it cannot be opened alone, for writing when write
        /// is set, else for reading.
        /// </summary>
        public static bool IsFileOccupied(string path, bool write)
        {
            if (!File.Exists(path)) return false;
            try
            {
                using (new FileStream(path, FileMode.Open, write ? FileAccess.ReadWrite : FileAccess.Read, FileShare.None))
                {
                    return false;
                }
            }
            catch (IOException)
            {
                return true;
            }
        }

        /// <summary>
        /// The folder can be listed, and, for write rights, a file can be created in it.
        /// </summary>
        public static bool UserHasDirectoryAccessRights(string path, FileSystemRights rights)
        {
            try
            {
                Directory.GetFiles(path);
                if ((rights & FileSystemRights.Write) != 0)
                {
                    var probe = Path.Combine(path, Path.GetRandomFileName());
                    File.WriteAllText(probe, string.Empty);
                    File.Delete(probe);
                }
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
    }
}
