namespace Hmi.Builder.Compile
{
    /// <summary>
    /// What a publish bundles: the PLC logic, the SCADA screens, the PC runtime, and whether it is
    /// saved to the server.
    /// </summary>
    public class ProPublish
    {
        public bool WithPl { get; set; }
        public bool WithScada { get; set; }
        public bool WithPC { get; set; }
        public bool SaveToServer { get; set; }
        public CompileOptimize ScreenOptimize { get; set; }
    }
}
