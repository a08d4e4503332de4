namespace Hmi.Builder.Compile
{
    /// <summary>
    /// Constants the compile writes into the global page settings (GolobalPageChecker).
    /// </summary>
    public static class CompileConst
    {
        /// <summary>
        /// The current window, when it is a float window
        /// </summary>
        public const string CurrentWindowFloatWindow = "-1";

        /// <summary>
        /// The current window
        /// </summary>
        public const string CurrentWindow = "0";
    }
}
