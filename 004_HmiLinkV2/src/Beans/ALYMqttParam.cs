using pb = global::Google.Protobuf;

namespace Hmi.Link.V2.Beans
{
    /// <summary>
    /// MQTT settings of a cloud server; its fields are kept as received.
    /// </summary>
    public sealed class ALYMqttParam : LinkMessage<ALYMqttParam>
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
