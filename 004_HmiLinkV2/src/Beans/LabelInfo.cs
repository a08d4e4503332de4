using pb = global::Google.Protobuf;

namespace Hmi.Link.V2.Beans
{
    /// <summary>
    /// One label (variable) that the link publishes; its fields are kept as received.
    /// </summary>
    public sealed class LabelInfo : LinkMessage<LabelInfo>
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
