namespace Hmi.Core.Log.Helpers
{
    /// <summary>
    /// Limits of the log views
    /// </summary>
    public static class LogNetHelp
    {
        /// <summary>
        /// The most lines a log list shows
        /// </summary>
        public const int MaxRowNumber = 1000;
    }
}
