namespace Hmi.Informationize.VPNFunction
{
    /// <summary>
    /// Settings of the serial transfer: the address this computer listens on, the first port of
    /// the transfer channels (one a channel flag) and the virtual driver's test ports.
    /// </summary>
    public static class DefObj
    {
        public static string Ip { get; set; } = "0.0.0.0";

        public static int PortForIEDataTransfers { get; set; } = 9200;

        public static string PortTestHelper { get; set; } = "COM254";

        public static string PortTestHelper1 { get; set; } = "COM255";
    }
}
