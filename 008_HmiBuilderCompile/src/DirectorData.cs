namespace Hmi.Builder.Compile
{
    /// <summary>
    /// Folders under the project's work folder that the compile and the simulator share.
    /// </summary>
    public static class DirectorData
    {
        public const string nProjTempFolder = ".temp";
        public const string nSimulateTempFolder = "Simulator";
    }
}
