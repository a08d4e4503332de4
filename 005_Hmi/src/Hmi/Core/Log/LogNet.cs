using System;
using System.Diagnostics;

namespace Hmi.Core.Log
{
    /// <summary>
    /// The compile's run log: each line goes to the trace listeners with its level and time.
    /// </summary>
    public static class LogNet
    {
        public static void Info(string message)
        {
            WriteLine("INFO " + message);
        }

        public static void Warning(string message)
        {
            WriteLine("WARN " + message);
        }

        public static void Error(string message)
        {
            WriteLine("ERROR " + message);
        }

        public static void WriteLine(string message)
        {
            Trace.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff ") + message);
        }
    }
}
