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

    }

 
  
}
