namespace Hmi.Simulator
{
    /// <summary>
    /// State shared by the simulate and export commands.
    /// </summary>
    public static class GlobalVariable
    {
        /// <summary>
        /// 1 while a compile runs; the simulate commands refuse to start then.
        /// </summary>
        public static int CompileState;

        /// <summary>
        /// The font file that the PC runtime needs beside Run.exe.
        /// </summary>
        public const string ChineseFontFile = "simhei.ttf";
    }
}
