using pb = global::Google.Protobuf;

namespace Hmi.Link.V2.Beans
{
    /// <summary>
    /// Labels added to the published set; its fields are kept as received.
    /// </summary>
    public sealed class LabelInfoArrayAdd : LinkMessage<LabelInfoArrayAdd>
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
