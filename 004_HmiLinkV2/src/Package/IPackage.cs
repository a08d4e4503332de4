using System.Collections.Generic;

namespace Hmi.Link.V2.Package
{
    public interface IPackage
    {
        ushort SeqID { get; set; }

        byte Cmd { get; set; }

        byte SubCmd { get; set; }

        byte[] Payload { get; set; }

        bool IsAck { get; set; }

        /// <summary>
        /// Returns a list because one package may be written as several byte chunks.
        /// </summary>
        List<byte[]> ToPackageBytes();

        /// <summary>
        /// The frame: header, then payload.
        /// </summary>
        byte[] ToBytes();

        /// <summary>
        /// Called first with the header bytes, then with the payload bytes; false when the bytes do
        /// not fit.
        /// </summary>
        bool Init(byte[] data, int len);

        /// <summary>
        /// Payload length that the header announces.
        /// </summary>
        int PayloadLen();

    }

 
  
}
