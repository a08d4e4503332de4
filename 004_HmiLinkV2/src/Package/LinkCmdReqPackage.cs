using Hmi.Link.V2.Protocol;

namespace Hmi.Link.V2.Package
{
    /// <summary>
    /// A command package that waits for its answer, matched by SeqId.
    /// </summary>
    public class LinkCmdReqPackage : LinkPackage
    {
        private readonly ILinkCommand command;
        private readonly IProtoClient client;

        public LinkCmdReqPackage(LinkPackageHeader header, ILinkCommand command, IProtoClient client) : base(header, null)
        {
            this.command = command;
            this.client = client;
        }

        public int SeqId => SeqID;

        /// <summary>
        /// Encodes the command as its payload and writes the frame to the client.
        /// </summary>
        public void proto()
        {
            Payload = command.ToBytes();
            byte[] bytes = ToBytes();
            client?.ProtoWrite(bytes, bytes.Length);
        }
    }
}
