/*
 * Defines a link client that holds a settable transport and message factory, and sends protobuf
 * requests tagged by a function code, either blocking or as a task.
 */
using Google.Protobuf;
using Hmi.Link.Transports;
using System.Threading.Tasks;

namespace Hmi.Link
{
    public enum ClientTypeEnum
    {
        Local,
        Remote
    }
}

namespace Hmi.Link.Interface
{
    public interface IHmiLinkClient
    {
        bool IsConnected { get; }
        ClientTypeEnum ClientType { get; }
        AbstractLinkTransport Transport { get; set; }
        void RegisterTransport(AbstractLinkTransport hmiLinkTransport);

        IMessageFactory MessageFactory { get; set; }
        void RegisterMessageFactory(IMessageFactory messageFactory);
        /// <summary>
        /// T1 is the message sent and T2 the reply type; new() lets the implementation create empty
        /// instances of both.
        /// </summary>
        T2 Request<T1, T2>(byte functionCode, T1 message)
            where T1 : IMessage, new()
            where T2 : IMessage, new();
        Task<T2> RequestAsync<T1, T2>(byte functionCode,T1 message)
            where T1 : IMessage, new()
            where T2 : IMessage, new();

    }
}
