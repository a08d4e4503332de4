namespace Hmi.Link.V2.Beans
{
    /// <summary>
    /// The version details that the MQTT device-info reply carries beside the fields of the message.
    /// </summary>
    public sealed partial class AboxDeviceInfo
    {
        public uint Bno { get; set; }
        public string KeyPortType { get; set; }
        public uint Mid { get; set; }
        public uint ProtoVer { get; set; }
        public int ServerType { get; set; }
        public int SoftVer { get; set; }
        public int ProType { get; set; }
        public uint Ver { get; set; }
        public long Crc { get; set; }
        public string SysVer { get; set; }
    }
}
