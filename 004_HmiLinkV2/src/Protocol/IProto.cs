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




    }

    public interface IProtoClient
    {

        /// <summary>
        /// Both calls take an explicit length, so the buffer may be larger than the data.
        /// </summary>
        int ProtoWrite(byte[] data, int len);

        int ProtoRead(byte[] data, int len);
    }
}
