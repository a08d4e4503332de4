using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace Hmi.Link.V2.Beans
{
    /// <summary>
    /// The panel's system status, as name and value items.
    /// </summary>
    public sealed class LinkSysInfo : LinkMessage<LinkSysInfo>
    {
        public SysInfoItem[] Items { get; set; } = new SysInfoItem[0];

        protected override void WriteFields(pb::CodedOutputStream output)
        {
            WriteMessages(output, 1, Items);
        }

        protected override bool ReadField(pb::CodedInputStream input, uint tag)
        {
            switch (tag)
            {
                case 10: var item = new SysInfoItem(); input.ReadMessage(item); Items = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Append(Items ?? new SysInfoItem[0], item)); return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Holder for the file descriptor of LinkSys.proto, built once from the fields of its messages.
    /// </summary>
    public static class LinkSysInfoReflection
    {
        public static pbr::FileDescriptor Descriptor { get { return descriptor; } }
        private static readonly pbr::FileDescriptor descriptor;

        static LinkSysInfoReflection()
        {
            var file = new pbr::FileDescriptorProto { Name = "LinkSys.proto", Package = "Link", Syntax = "proto3" };
            var linkSysInfo = new pbr::DescriptorProto { Name = "LinkSysInfo" };
            linkSysInfo.Field.Add(new pbr::FieldDescriptorProto { Name = "Items", JsonName = "Items", Number = 1, Label = pbr::FieldDescriptorProto.Types.Label.Repeated, Type = pbr::FieldDescriptorProto.Types.Type.Message, TypeName = ".Link.SysInfoItem" });
            file.MessageType.Add(linkSysInfo);
            var sysInfoItem = new pbr::DescriptorProto { Name = "SysInfoItem" };
            sysInfoItem.Field.Add(new pbr::FieldDescriptorProto { Name = "Name", JsonName = "Name", Number = 1, Label = pbr::FieldDescriptorProto.Types.Label.Optional, Type = pbr::FieldDescriptorProto.Types.Type.String });
            sysInfoItem.Field.Add(new pbr::FieldDescriptorProto { Name = "Value", JsonName = "Value", Number = 2, Label = pbr::FieldDescriptorProto.Types.Label.Optional, Type = pbr::FieldDescriptorProto.Types.Type.String });
            file.MessageType.Add(sysInfoItem);
            descriptor = pbr::FileDescriptor.FromGeneratedCode(pb::MessageExtensions.ToByteArray(file), new pbr::FileDescriptor[0],
                new pbr::GeneratedClrTypeInfo(null, null, new[] {
                new pbr::GeneratedClrTypeInfo(typeof(LinkSysInfo), LinkSysInfo.Parser, new[] { "Items" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(SysInfoItem), SysInfoItem.Parser, new[] { "Name", "Value" }, null, null, null, null)
                }));
        }
    }
}
