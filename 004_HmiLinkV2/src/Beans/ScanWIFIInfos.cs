using pb = global::Google.Protobuf;

namespace Hmi.Link.V2.Beans
{
    /// <summary>
    /// The Wi-Fi networks found by a scan.
    /// </summary>
    public sealed class ScanWIFIInfos : LinkMessage<ScanWIFIInfos>
    {
        public System.Collections.Generic.List<ScanWifiItem> scan_infos { get; set; } = new System.Collections.Generic.List<ScanWifiItem>();
        
        /// <summary>
        /// The same list as an array, as the MQTT reply carries it.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public ScanWifiItem[] Items
        {
            get { return scan_infos?.ToArray(); }
            set { scan_infos = value == null ? null : new System.Collections.Generic.List<ScanWifiItem>(value); }
        }

        protected override void WriteFields(pb::CodedOutputStream output)
        {
            WriteMessages(output, 1, scan_infos);
        }

        protected override bool ReadField(pb::CodedInputStream input, uint tag)
        {
            switch (tag)
            {
                case 10: var item = new ScanWifiItem(); input.ReadMessage(item); scan_infos.Add(item); return true;
            }
            return false;
        }
    }
}
