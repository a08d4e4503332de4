using Hmi.Link.V2.Package;

namespace Hmi.Link.V2.Protocol
{
    public interface IProto
    {
        IPackage RecvPack(IProtoClient client);

        /// <summary>
        /// The tid is passed by ref, so the sequence id may change during the call.
        /// </summary>
        bool SendPack(IProtoClient client, ref int tid,  byte[] data, byte cmd, byte subcmd);

        /// <summary>
        /// A request package for the command, with the next sequence id, waiting for its answer.
        /// </summary>
        LinkCmdReqPackage BuilderCmdPackage(ILinkCommand cmd);

        /// <summary>
        /// Splits received bytes into answer packages and hands them to RespFactoryRepository.
        /// </summary>
        void ResolvePackage(byte[] data);




    }

    public interface IProtoClient
    {

        /// <summary>
        /// Both calls take an explicit length, so the buffer may be larger than the data.
        /// </summary>
        int ProtoWrite(byte[] data, int len);

        int ProtoRead(byte[] data, int len);

        /// <summary>
        /// Writes len bytes of data; false when they could not be sent.
        /// </summary>
        bool Send(byte[] data, int len);

        /// <summary>
        /// Reads exactly len bytes; null when they do not arrive in time.
        /// </summary>
        byte[] Recv(int len);
    }
}
