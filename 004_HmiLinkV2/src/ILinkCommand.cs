using Google.Protobuf;
using System.Runtime.Serialization.Formatters.Binary;

namespace Hmi.Link.V2
{
    public interface ILinkCommand
    {
        byte Cmd { get; set; }

        byte SubCmd { get; set; }

        /// <summary>
        /// ToObject reverses this, returning false when the bytes cannot be read.
        /// </summary>
        byte[] ToBytes();

        bool ToObject(byte[] data);

        /// <summary>
        /// The package that carries this command.
        /// </summary>
        void SetIPackage(Package.IPackage package);

    }
}
