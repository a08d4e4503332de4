// Stand-in for the warning log of the BranovoTool library, which is not served: writes the
// warnings to the trace output.
using System.Diagnostics;

namespace BranovoTool.Log
{
    public class WarnLog
    {
        private static readonly WarnLog instance = new WarnLog();

        public static WarnLog GetInstance()
        {
            return instance;
        }

        public void Write(string text)
        {
            Trace.TraceWarning(text);
        }
    }
}
