using Hmi.Link.V2.Exceptions;

namespace Hmi.Link.V2
{
    /// <summary>
    /// The TCP request and answer of LinkGeneralClient: the request goes out as one LinkPackage
    /// frame, and the answer frame's payload is cmd, sub-command, result code, then JSON.
    /// </summary>
    public partial class LinkClientImpl
    {
        protected TcpBytesTransfer tcpBytesTransfer;

        private readonly object requestLock = new object();

        public bool Send(byte[] data, int len)
        {
            return tcpBytesTransfer != null && tcpBytesTransfer.Send(data, len);
        }

        public byte[] Recv(int len)
        {
            return tcpBytesTransfer?.Recv(len);
        }

        /// <summary>
        /// Sends the MsgObj bytes and returns the answer; throws RequestResultException when the
        /// request cannot be sent or no answer arrives.
        /// </summary>
        protected AckResult SendRevAsyncThrowHandleResult(byte[] data, int timeout)
        {
            MsgObj msgObj = MsgObj.Parser.ParseFrom(data);
            lock (requestLock)
            {
                int tid = 0;
                if (!proto.SendPack(this, ref tid, data, msgObj.Code, msgObj.Ext))
                {
                    throw new RequestResultException(new LinkResult((int)LinkStateEM.SendError, "send failed"), msgObj.Code, msgObj.Ext);
                }
                var pack = proto.RecvPack(this);
                AckResult ack = pack?.Payload == null ? null : AckResult.New(pack.Payload);
                if (ack == null)
                {
                    throw new RequestResultException(new LinkResult((int)LinkStateEM.TimeoutError, "no answer"), msgObj.Code, msgObj.Ext);
                }
                return ack;
            }
        }
    }
}
