using Hmi.BaseTool;

namespace Hmi.Builder.Compile.Base
{
    /// <summary>
    /// Progress lines of a publish, written to the log.
    /// </summary>
    public static class Printer
    {
        public static void Signal(object sender, string message)
        {
            LoggingService.Info(message);
        }
    }
}
