using Google.Protobuf;

namespace Hmi.Link.Interface
{
    /// <summary>
    /// Wraps payloads into frames and turns received bytes back into messages.
    /// </summary>
    public interface IMessageFactory
    {
        ILinkMessage CreatRequestMessage<T>(byte functionCode, ushort commandNumber, T message)
            where T : IMessage;

        /// <summary>
        /// Wraps raw bytes without protobuf serialization.
        /// </summary>
        ILinkMessage CreatTransmissionMessage(byte[] data);

        ILinkMessage DeserializeResponseMessage(byte[] messageframe);
    }
}
