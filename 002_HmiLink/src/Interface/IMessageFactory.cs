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

        /// <summary>
        /// Builds a request that a reply of type T2 answers, with its own transaction id.
        /// </summary>
        ILinkMessage ConstructRequestMessage<T1, T2>(byte functionCode, T1 message)
            where T1 : IMessage
            where T2 : IMessage;
    }
}
