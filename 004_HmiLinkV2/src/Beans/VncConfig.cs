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
    /// Holder for the file descriptor of VncConfig.proto, built once from the fields of its messages.
    /// </summary>
    public static class VncConfigReflection
    {
        public static pbr::FileDescriptor Descriptor { get { return descriptor; } }
        private static readonly pbr::FileDescriptor descriptor;

        static VncConfigReflection()
        {
            var file = new pbr::FileDescriptorProto { Name = "VncConfig.proto", Package = "Link", Syntax = "proto3" };
            var vncConfig = new pbr::DescriptorProto { Name = "VncConfig" };
            vncConfig.Field.Add(new pbr::FieldDescriptorProto { Name = "DevIP", JsonName = "DevIP", Number = 1, Label = pbr::FieldDescriptorProto.Types.Label.Optional, Type = pbr::FieldDescriptorProto.Types.Type.String });
            vncConfig.Field.Add(new pbr::FieldDescriptorProto { Name = "ListenPort", JsonName = "ListenPort", Number = 2, Label = pbr::FieldDescriptorProto.Types.Label.Optional, Type = pbr::FieldDescriptorProto.Types.Type.Int32 });
            vncConfig.Field.Add(new pbr::FieldDescriptorProto { Name = "VpnIP", JsonName = "VpnIP", Number = 3, Label = pbr::FieldDescriptorProto.Types.Label.Optional, Type = pbr::FieldDescriptorProto.Types.Type.String });
            vncConfig.Field.Add(new pbr::FieldDescriptorProto { Name = "VpnPort", JsonName = "VpnPort", Number = 4, Label = pbr::FieldDescriptorProto.Types.Label.Optional, Type = pbr::FieldDescriptorProto.Types.Type.Int32 });
            vncConfig.Field.Add(new pbr::FieldDescriptorProto { Name = "Vpnpassword", JsonName = "Vpnpassword", Number = 5, Label = pbr::FieldDescriptorProto.Types.Label.Optional, Type = pbr::FieldDescriptorProto.Types.Type.String });
            file.MessageType.Add(vncConfig);
            descriptor = pbr::FileDescriptor.FromGeneratedCode(pb::MessageExtensions.ToByteArray(file), new pbr::FileDescriptor[0],
                new pbr::GeneratedClrTypeInfo(null, null, new[] {
                new pbr::GeneratedClrTypeInfo(typeof(VncConfig), VncConfig.Parser, new[] { "DevIP", "ListenPort", "VpnIP", "VpnPort", "Vpnpassword" }, null, null, null, null)
                }));
        }
    }
}
