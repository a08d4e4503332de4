using Hmi.Core;
using System;
using System.Collections.Generic;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// Writes the compile lines to the output window (AppEvents.AddOutputWinLogEvent) and keeps
    /// the error and warning lines since the last Clear for GetBuildInformation.
    /// </summary>
    public static class OutputHelper
    {
        private static readonly List<string> errors = new List<string>();
        private static readonly List<string> warnings = new List<string>();

        public static void Clear()
        {
            errors.Clear();
            warnings.Clear();
            HMICore.Ins.Frame.Events.ClearOutputWinLogEvent?.Invoke();
        }

        /// <summary>
        /// Item1 the kind, Item2 the text, Item3 and Item4 where it comes from (file, path).
        /// </summary>
        public static void Write(Tuple<BuildMessageType, string, string, string, bool> line)
        {
            string text = string.Join(" ", line.Item2, line.Item3, line.Item4).Trim();
            if (line.Item1 == BuildMessageType.ERROR_MESSAGE)
                errors.Add(text);
            else if (line.Item1 == BuildMessageType.WARN_MESSAGE)
                warnings.Add(text);
            HMICore.Ins.Frame.Events.AddOutputWinLogEvent?.Invoke(text);
        }

        public static void Write(BuildMessageType type)
        {
            Write(new Tuple<BuildMessageType, string, string, string, bool>(type, "", "", "", true));
        }

        public static void GetBuildInformation(out string sError, out string sWarn)
        {
            sError = string.Join(Environment.NewLine, errors);
            sWarn = string.Join(Environment.NewLine, warnings);
        }
    }
}
