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
            // A null or empty array writes nothing.
            WriteMessages(output, 1, Items);
        }

        protected override bool ReadField(pb::CodedInputStream input, uint tag)
        {
            switch (tag)
            {
                // Tag 10 is field 1, length-delimited (1×8+2). Each entry appends one item, so
                // reading into a message that already holds items adds to them.
                case 10: var item = new SysInfoItem(); input.ReadMessage(item); Items = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Append(Items ?? new SysInfoItem[0], item)); return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Holder for the file descriptor of LinkSys.proto, built once from its serialized form.
    /// </summary>
    public static class LinkSysInfoReflection
    {
        public static pbr::FileDescriptor Descriptor { get { return descriptor; } }
        private static readonly pbr::FileDescriptor descriptor;

        static LinkSysInfoReflection()
        {
            // The descriptor is built once, when the class is first used.
            byte[] descriptorData = global::System.Convert.FromBase64String(string.Concat(
                "Cg1MaW5rU3lzLnByb3RvEgRMaW5rIjYKC0xpbmtTeXNJbmZvEicKBUl0ZW1z",
                "GAEgAygLMhEuTGluay5TeXNJbmZvSXRlbVIFSXRlbXMiNwoLU3lzSW5mb0l0",
                "ZW0SEgoETmFtZRgBIAEoCVIETmFtZRIUCgVWYWx1ZRgCIAEoCVIFVmFsdWVi",
                "BnByb3RvMw=="));
            // Each name must be a public property of its type and follow the descriptor's field
            // order. SysInfoItem is listed as a nested type of this file.
            descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData, new pbr::FileDescriptor[0],
                new pbr::GeneratedClrTypeInfo(null, new[] {
                    new pbr::GeneratedClrTypeInfo(typeof(LinkSysInfo), LinkSysInfo.Parser, new[] { "Items" }, null, null, null),
                    new pbr::GeneratedClrTypeInfo(typeof(SysInfoItem), SysInfoItem.Parser, new[] { "Name", "Value" }, null, null, null)
                }));
        }
    }
}
