namespace Hmi.LabelImport
{
    /// <summary>
    /// Connection settings an importer assumes for the controller that exported the labels.
    /// </summary>
    public class NativeConfigInfo
    {
        public string IPAddress { get; set; }
        public int BaudRate { get; set; }
        public int CheckMode { get; set; }
        public int DataBits { get; set; }
        public int StopBits { get; set; }
        public int RetryTimes { get; set; }
        public int PlcStation { get; set; }
        public string PlcType { get; set; }
        public int FrameType { get; set; }
    }
}
