namespace Hmi.Builder.Compile.CfgFile
{
    /// <summary>
    /// Name of a file that the compile writes for the simulator.
    /// </summary>
    public static class DefaultStatesCfgFile
    {
        public const string Filename = "defaultstates.cfg";
    }
}
