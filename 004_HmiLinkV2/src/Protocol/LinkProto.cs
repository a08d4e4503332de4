/*
 * Frames link packages. Each outgoing package gets a 10-byte header with Ver 1, Mark 1 and a
 * sequence id taken from id_. BuilderCmdPackage and SendPack both advance id_ before using it, so
 * the first id is 1. Built command packages are registered in AckFactoryRepository under their
 * sequence id. ResolvePackage splits received bytes into frames and registers each in
 * RespFactoryRepository under its sequence id, so a reply can be matched to its request.
 */
using Hmi.Link.V2.Common;
using Hmi.Link.V2.Package;
using Hmi.Link.V2.Util;

namespace Hmi.Link.V2.Protocol
{
    /// <summary>
    /// Link 协议。
    /// </summary>
    public class LinkProto : IProto
    {
        private int id_;

        private IPackage lastSendPackage;
        private readonly IProtoClient client;

        public LinkProto() { }

        /// <summary>
        /// The client that command packages built here are written to.
        /// </summary>
        public LinkProto(IProtoClient client)
        {
            this.client = client;
        }

        public LinkCmdReqPackage BuilderCmdPackage(ILinkCommand cmd)
        {
            if (cmd == null)
            {
                return null;
            }
            id_ += 1;
            // NextPackage already puts the low 16 bits of id_ into SeqID, so the next line writes
            // the same value again.
            LinkPackageHeader header = ((LinkPackage)NextPackage(null, cmd.Cmd, cmd.SubCmd)).Header;
            header.SeqID = (ushort)id_;
            var pack = new LinkCmdReqPackage(header, cmd, client);
            AckFactoryRepository.Instance().Add(pack.SeqId, pack);
            return pack;
        }

        public void ResolvePackage(byte[] data)
        {
            int offset = 0;
            int headSize = LinkPackageHeader.Size();
            // Loops while a whole header remains. A frame whose declared length is negative or
            // larger than the bytes left ends the pass, dropping that frame and anything after it.
            // For 25 bytes whose first header declares 5, the first frame takes 15 bytes; 10 bytes
            // remain, and if the second header declares more than 0 the pass ends.
            while (data != null && data.Length - offset >= headSize)
            {
                byte[] head = new byte[headSize];
                System.Array.Copy(data, offset, head, 0, headSize);
                var resp = new LinkCmdRespPackage();
                // The same response object is initialised twice, first from the header bytes and
                // then from the payload.
                resp.Init(head, headSize);
                if (resp.PayloadLen() < 0 || data.Length - offset - headSize < resp.PayloadLen())
                {
                    return;
                }
                byte[] payload = new byte[resp.PayloadLen()];
                System.Array.Copy(data, offset + headSize, payload, 0, payload.Length);
                resp.Init(payload, payload.Length);
                RespFactoryRepository.Instance().Add(resp.SeqId, resp);
                offset += headSize + payload.Length;
            }
        }
        public ushort ID { get { return (ushort)ProtoType.L2; } }

        /// <summary>
        /// 初始化下个包。
        /// </summary>
        /// <param name="data"></param>
        /// <param name="cmd"></param>
        /// <param name="subcmd"></param>
        /// <returns></returns>
        private IPackage NextPackage(byte[] data, byte cmd, byte subcmd)
        {
            // Every header field is assigned below before the struct is used, as C# requires for
            // an uninitialised local struct.
            LinkPackageHeader header;

            if (data != null)
            {
                header.DataLen = data.Length;
            }
            else
            {
                header.DataLen = 0;
            }

            // Keeps bits 0 to 15 of id_, so each id maps to its own sequence id until it wraps
            // after 0xffff.
            header.SeqID = (ushort)(id_ & 0xffff);
            header.Ver = 1;
            // Mark 1 leaves bit 7 clear, so HandleFlag reads false on every package built here.
            header.Mark = 1;
            header.Cmd = cmd;
            header.SubCmd = subcmd;
            return new LinkPackage(header, data);
        }


        public IPackage RecvPack(IProtoClient client)
        {
            if (client == null)
            {
                return null;
            }
            // Reads exactly one header, then as many bytes as that header declares. The same
            // package object is initialised by both reads.
            var data = client.Recv(LinkPackageHeader.Size());
            IPackage header = new LinkPackage();
            var ret = header.Init(data, (data != null) ? data.Length : 0);

            data = client.Recv(header.PayloadLen());

            ret = header.Init(data, (data != null) ? data.Length : 0);
            return header;
        }

        public bool SendPack(IProtoClient client, ref int tid, byte[] data, byte cmd, byte subcmd)
        {
            if (client == null)
            {
                return false;
            }

            // Shares the counter with BuilderCmdPackage, so the sequence ids from both methods
            // interleave.
            id_ += 1;

            //初始化下一个包
            IPackage pack = NextPackage(data, cmd, subcmd);
            //发送
            var sendedData = pack.ToBytes();
            lastSendPackage = pack;
            return client.Send(sendedData, sendedData.Length);
        }
    }
}
