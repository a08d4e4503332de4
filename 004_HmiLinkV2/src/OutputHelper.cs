using System.Diagnostics;

namespace Hmi.Link.V2
{
    /// <summary>
    /// Trace output of the link clients.
    /// </summary>
    public static class OutputHelper
    {
        public static void PrintLine(string text)
        {
            Trace.WriteLine(text);
        }
    }
}
