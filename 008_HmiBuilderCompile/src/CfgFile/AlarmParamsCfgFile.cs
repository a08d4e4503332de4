namespace Hmi.Builder.Compile.CfgFile
{
    /// <summary>
    /// Name of a file that the compile writes for the simulator.
    /// </summary>
    public static class AlarmParamsCfgFile
    {
        public const string Filename = "alarmparams.cfg";
    }
}
