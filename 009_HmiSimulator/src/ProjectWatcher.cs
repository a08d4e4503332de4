/*
 * Finds the newest last-write time of any file under the project's work folder, including its
 * subfolders.
 */
using Hmi.Tool.Service;
using System;
using System.IO;

namespace Hmi.Simulator
{
    /// <summary>
    /// Tells the running simulator when the project's work folder last changed.
    /// </summary>
    public static class ProjectWatcher
    {
        /// <summary>
        /// Rescans the whole tree on every read, so the cost grows with the number of files.
        /// </summary>
        public static DateTime ModificationTime
        {
            get
            {
                // Stays at MinValue when the folder is missing or holds no file.
                DateTime time = DateTime.MinValue;
                if (Directory.Exists(PathService.PrjPath))
                {
                    foreach (string file in Directory.GetFiles(PathService.PrjPath, "*", SearchOption.AllDirectories))
                    {
                        // Local time; a file newer than the newest seen so far replaces it.
                        DateTime fileTime = File.GetLastWriteTime(file);
                        if (fileTime > time)
                            time = fileTime;
                    }
                }
                return time;
            }
        }
    }
}
