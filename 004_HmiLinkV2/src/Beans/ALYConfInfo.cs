using pb = global::Google.Protobuf;

namespace Hmi.Link.V2.Beans
{
    /// <summary>
    /// Cloud configuration; its fields are kept as received.
    /// </summary>
    public sealed class ALYConfInfo : LinkMessage<ALYConfInfo>
    {
        protected override void WriteFields(pb::CodedOutputStream output)
        {
        }

        protected override bool ReadField(pb::CodedInputStream input, uint tag)
        {
            return false;
        }
    }
}
