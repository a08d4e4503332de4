using System;
using System.IO;

namespace Hmi.BaseTool
{
    /// <summary>
    /// Turns paths under the program folder into paths relative to it, and back.
    /// </summary>
    public static class PathHelper
    {
        public static string GetRelativePath(string path)
        {
            var root = Path.GetFullPath(HMIEnv.Ins.AppRootDir);
            var full = Path.GetFullPath(path);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase) ? full.Substring(root.Length) : full;
        }

        /// <summary>
        /// The path made absolute against the program folder, whether or not it exists
        /// </summary>
        public static string GetAbsPathWithOutExist(string path)
        {
            return Path.GetFullPath(Path.Combine(HMIEnv.Ins.AppRootDir, path));
        }
    }
}
