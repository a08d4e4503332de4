using pb = global::Google.Protobuf;

namespace Hmi.Link.V2.Beans
{
    /// <summary>
    /// Extra settings of an MQTT server; its fields are kept as received.
    /// </summary>
    public sealed class ServerParamExtra : LinkMessage<ServerParamExtra>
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
