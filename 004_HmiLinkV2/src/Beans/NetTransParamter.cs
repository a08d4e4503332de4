/*
 * Carries the VPN pass-through address, port and password as a protobuf message. WriteFields emits
 * fields 1 to 3, and ReadField maps their tags back onto the same properties. Ip through DNSServer
 * are neither written nor read here, so they are not part of the protobuf encoding.
 */
using pb = global::Google.Protobuf;

namespace Hmi.Link.V2.Beans
{
    /// <summary>
    /// Network (VPN) pass-through settings: the VPN server address, port and password.
    /// </summary>
    public sealed class NetTransParamter : LinkMessage<NetTransParamter>
    {
        public string VpnAdress { get; set; } = "";
        public int VpnPort { get; set; }
        public string Vpnpassword { get; set; } = "";

        /// <summary>The VPN's network as the informationize window (006) sets it.</summary>
        public string Ip { get; set; }
        public string GateWay { get; set; }
        public string NetSegment { get; set; }
        public string IPAddressPoolStart { get; set; }
        public string IPAddressPoolEnd { get; set; }
        public string DNSServer { get; set; }

        protected override void WriteFields(pb::CodedOutputStream output)
        {
            WriteString(output, 1, VpnAdress);
            WriteInt(output, 2, VpnPort);
            WriteString(output, 3, Vpnpassword);
        }

        protected override bool ReadField(pb::CodedInputStream input, uint tag)
        {
            // Each tag is the field number shifted left three bits plus the wire type. VpnPort is
            // field 2 as a varint, so its tag is 2<<3|0 = 16. Strings use wire type 2, so
            // Vpnpassword, field 3, is 26.
            switch (tag)
            {
                case 10: VpnAdress = input.ReadString(); return true;
                case 16: VpnPort = input.ReadInt32(); return true;
                case 26: Vpnpassword = input.ReadString(); return true;
            }
            return false;
        }
    }
}
