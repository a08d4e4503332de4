namespace Hmi.Builder.Compile.CfgFile
{
    /// <summary>
    /// Name of a file that the compile writes for the simulator.
    /// </summary>
    public static class DevicesCfgFile
    {
        public const string DevicesFilename = "devices.cfg";
    }
}
