using System;
using System.IO;

namespace Hmi.Core.Log
{
    /// <summary>
    /// Where the program keeps its log files: one folder a log target under Log beside the program.
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// The compile logs
        /// </summary>
        public const string LogTargetCompileError = "CompileError";

        public static string GetProjectLogFolder(string target)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", target);
        }

        /// <summary>
        /// prefix, the time and extension: one file a run
        /// </summary>
        public static string GetProjectLogFileName(string prefix, string extension)
        {
            return prefix + DateTime.Now.ToString("yyyyMMdd_HHmmss") + extension;
        }
    }
}
