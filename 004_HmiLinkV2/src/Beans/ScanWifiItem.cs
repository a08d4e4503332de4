using pb = global::Google.Protobuf;

namespace Hmi.Link.V2.Beans
{
    /// <summary>
    /// One Wi-Fi network found by a scan: its SSID, whether it is encrypted, and its signal level.
    /// </summary>
    public sealed class ScanWifiItem : LinkMessage<ScanWifiItem>
    {
        public string SSId { get; set; } = "";
        public bool BEncrypted { get; set; }
        public int signal_level { get; set; }

        protected override void WriteFields(pb::CodedOutputStream output)
        {
            WriteString(output, 1, SSId);
            WriteBool(output, 3, BEncrypted);
            WriteInt(output, 4, signal_level);
        }

        protected override bool ReadField(pb::CodedInputStream input, uint tag)
        {
            switch (tag)
            {
                case 10: SSId = input.ReadString(); return true;
                case 24: BEncrypted = input.ReadBool(); return true;
                case 32: signal_level = input.ReadInt32(); return true;
            }
            return false;
        }
    }
}
