using System.IO;
using System.Security.AccessControl;

namespace Hmi.BaseTool
{
    /// <summary>
    /// File and folder helpers; relative paths are taken from the program folder.
    /// </summary>
    public static class FileHelper
    {
        /// <summary>
        /// Copies a file over any file of that name, making the target folder; false when the
        /// copy fails.
        /// </summary>
        public static bool FileCopy(string src, string dst)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(dst));
                File.Copy(src, dst, true);
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The text of a file; "" where it is missing.
        /// </summary>
        public static string FileRead(string path) => File.Exists(path) ? File.ReadAllText(path) : "";

        public static void FileWrite(string path, string text) => File.WriteAllText(path, text);

        /// <summary>
        /// The names (without folder) of the files in dir that end with extension.
        /// </summary>
        public static string[] GetFilesNames(string extension, string dir)
        {
            if (!Directory.Exists(dir))
                return new string[0];
            string[] files = Directory.GetFiles(dir, "*" + extension);
            for (int i = 0; i < files.Length; i++)
                files[i] = Path.GetFileName(files[i]);
            return files;
        }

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
    
        public static bool IsFileOccupied(string path)
        {
            return IsFileOccupied(path, false);
        }

        /// <summary>
        /// The folder, made first when create is set; null when it is missing or cannot be made.
        /// </summary>
        public static DirectoryInfo GetDirectoryInfo(string path, bool create)
        {
            try
            {
                if (create) Directory.CreateDirectory(path);
                return Directory.Exists(path) ? new DirectoryInfo(path) : null;
            }
            catch (System.Exception ex)
            {
                HandleException(ex, path);
                return null;
            }
        }

        public static void CreateDir(string path)
        {
            Directory.CreateDirectory(path);
        }

        public static bool ExistDirectory(string path)
        {
            return Directory.Exists(path);
        }

        /// <summary>
        /// The path reaches Windows' 248-character limit for folders.
        /// </summary>
        public static bool IsPathLengthLong(string path)
        {
            return path.Length >= 248;
        }

        public static void HandleException(System.Exception ex, string path)
        {
            LoggingService.Error(path, ex);
        }

        /// <summary>
        /// Copies the folder's files with one of the extensions (all when none are given), with
        /// its subfolders, into target.
        /// </summary>
        public static void CopyDirectory(string source, string target, params string[] extensions)
        {
            Directory.CreateDirectory(target);
            foreach (var file in Directory.GetFiles(source))
                if (extensions == null || extensions.Length == 0 || System.Array.IndexOf(extensions, Path.GetExtension(file).ToLowerInvariant()) >= 0)
                    File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
            foreach (var dir in Directory.GetDirectories(source))
                CopyDirectory(dir, Path.Combine(target, Path.GetFileName(dir)), extensions);
        }

        public static void CopyFile(string source, string target, bool overwrite)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(target)));
            File.Copy(source, target, overwrite);
        }

        /// <summary>
        /// The file has a picture extension of ConstValueBase.PicExtension.
        /// </summary>
        public static bool IsSupportImageFormat(string path)
        {
            return System.Array.IndexOf(ConstValueBase.PicExtension, Path.GetExtension(path).ToLowerInvariant()) >= 0;
        }

        public static bool CanAsFileName(string name)
        {
            return !string.IsNullOrWhiteSpace(name) && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        /// <summary>
        /// The file, or a file in the folder, is held by another process.
        /// </summary>
        public static bool IsDirectoryOccupied(string path)
        {
            if (File.Exists(path)) return IsFileOccupied(path, true);
            if (!Directory.Exists(path)) return false;
            foreach (var file in Directory.GetFiles(path, "*", SearchOption.AllDirectories))
                if (IsFileOccupied(file, true)) return true;
            return false;
        }
}
}
