/*
 * Encodes a Wi-Fi connect request as a five-field protobuf message. WriteFields and ReadField
 * share the same field numbers, so a written message reads back into the same properties.
 */
using pb = global::Google.Protobuf;

namespace Hmi.Link.V2.Beans
{
    /// <summary>
    /// A Wi-Fi network to connect to: SSID, password, access point MAC, hidden SSID, and whether to keep it.
    /// </summary>
    public sealed class WifiParam : LinkMessage<WifiParam>
    {
        public string Ssid { get; set; } = "";
        public string Pwd { get; set; } = "";
        public string Mac { get; set; } = "";
        public bool NoSsid { get; set; }
        public int Save { get; set; }

        protected override void WriteFields(pb::CodedOutputStream output)
        {
            WriteString(output, 1, Ssid);
            WriteString(output, 2, Pwd);
            WriteString(output, 3, Mac);
            WriteBool(output, 4, NoSsid);
            WriteInt(output, 5, Save);
        }

        protected override bool ReadField(pb::CodedInputStream input, uint tag)
        {
            // Strings use wire type 2, so Mac, field 3, is tag 26. Bool and int use varint type 0,
            // so NoSsid, field 4, is 32 and Save, field 5, is 40.
            switch (tag)
            {
                case 10: Ssid = input.ReadString(); return true;
                case 18: Pwd = input.ReadString(); return true;
                case 26: Mac = input.ReadString(); return true;
                case 32: NoSsid = input.ReadBool(); return true;
                case 40: Save = input.ReadInt32(); return true;
            }
            return false;
        }
    }
}
