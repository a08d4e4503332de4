using pb = global::Google.Protobuf;

namespace Hmi.Link.V2.Beans
{
    /// <summary>
    /// The secret of a cloud device; its fields are kept as received.
    /// </summary>
    public sealed class DeviceSecret : LinkMessage<DeviceSecret>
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
