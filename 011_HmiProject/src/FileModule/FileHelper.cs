/*
 * Bytes free to the current user on the drive holding path; a relative path is resolved against
 * the current directory.
 */
using System.IO;

namespace FileModule
{
    /// <summary>
    /// 磁盘空间
    /// </summary>
    public static class FileHelper
    {
        /// <summary>
        /// 路径所在磁盘的可用字节数
        /// </summary>
        public static long GetAvailableFreeSpace(string path)
        {
            return new DriveInfo(Path.GetPathRoot(Path.GetFullPath(path))).AvailableFreeSpace;
        }
    }
}
