/*
 * Encodes the panel's VNC and VPN settings as a five-field protobuf message. It also builds the
 * matching file descriptor in VncConfigReflection, so protobuf reflection can describe VncConfig.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace Hmi.Link.V2.Beans
{
    /// <summary>
    /// Remote (VNC) settings of the panel: its address and VNC port, and the VPN server it reaches.
    /// </summary>
    public sealed class VncConfig : LinkMessage<VncConfig>
    {
        public string DevIP { get; set; } = "";
        public int ListenPort { get; set; }
        public string VpnIP { get; set; } = "";
        public int VpnPort { get; set; }
        public string Vpnpassword { get; set; } = "";

        protected override void WriteFields(pb::CodedOutputStream output)
        {
            WriteString(output, 1, DevIP);
            WriteInt(output, 2, ListenPort);
            WriteString(output, 3, VpnIP);
            WriteInt(output, 4, VpnPort);
            WriteString(output, 5, Vpnpassword);
        }

        protected override bool ReadField(pb::CodedInputStream input, uint tag)
        {
            // Each tag pairs the field number with the wire type. ListenPort, field 2 as a varint,
            // is 16; VpnIP, field 3 as a string, is 26; VpnPort, field 4 as a varint, is 32.
            switch (tag)
            {
                case 10: DevIP = input.ReadString(); return true;
                case 16: ListenPort = input.ReadInt32(); return true;
                case 26: VpnIP = input.ReadString(); return true;
                case 32: VpnPort = input.ReadInt32(); return true;
                case 42: Vpnpassword = input.ReadString(); return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Holder for the file descriptor of VncConfig.proto, built once from its serialized form.
    /// </summary>
    public static class VncConfigReflection
    {
        public static pbr::FileDescriptor Descriptor { get { return descriptor; } }
        private static readonly pbr::FileDescriptor descriptor;

        /// <summary>
        /// The static constructor runs once, before Descriptor is first read, so the descriptor is
        /// decoded a single time and then shared.
        /// </summary>
        static VncConfigReflection()
        {
            byte[] descriptorData = global::System.Convert.FromBase64String(string.Concat(
                "Cg9WbmNDb25maWcucHJvdG8SBExpbmsikwEKCVZuY0NvbmZpZxIUCgVEZXZJ",
                "UBgBIAEoCVIFRGV2SVASHgoKTGlzdGVuUG9ydBgCIAEoBVIKTGlzdGVuUG9y",
                "dBIUCgVWcG5JUBgDIAEoCVIFVnBuSVASGAoHVnBuUG9ydBgEIAEoBVIHVnBu",
                "UG9ydBIgCgtWcG5wYXNzd29yZBgFIAEoCVILVnBucGFzc3dvcmRiBnByb3Rv",
                "Mw=="));
            // The empty array means the descriptor depends on no other proto files. The name list
            // gives the CLR properties that reflection binds to the descriptor's five fields, and
            // VncConfig.Parser is the parser it is registered with.
            descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData, new pbr::FileDescriptor[0],
                new pbr::GeneratedClrTypeInfo(null, new[] {
                    new pbr::GeneratedClrTypeInfo(typeof(VncConfig), VncConfig.Parser, new[] { "DevIP", "ListenPort", "VpnIP", "VpnPort", "Vpnpassword" }, null, null, null)
                }));
        }
    }
}
