namespace Hmi.Project.Configuration
{
    /// <summary>
    /// Folders beside the project that the PC runtime export copies from: the program's internal
    /// files (System among them) and the device drivers.
    /// </summary>
    public static class Configs
    {
        public const string INTERNALPATH = "Internal";
        public const string DRIVERFOLDER = "Drivers";
    }
}
