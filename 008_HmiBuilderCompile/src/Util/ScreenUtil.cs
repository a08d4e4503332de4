namespace Hmi.Builder.Compile.Util
{
    /// <summary>
    /// The panel model's screens
    /// </summary>
    public static class ScreenUtil
    {
        /// <summary>
        /// False: the panel models (hmi.db, HMI_Screen) each have one screen.
        /// </summary>
        public static bool IsMultiScreenModel() => false;
    }
}
