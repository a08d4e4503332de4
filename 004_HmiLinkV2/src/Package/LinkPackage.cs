/*
 * Wraps one link-protocol frame: a marshalled header followed by a payload of Header.DataLen
 * bytes. The convenience properties read and write header fields directly. ToBytes first sets
 * DataLen from the payload and then marshals the header with LinkHelper.StructToBytes. Parsing
 * takes two Init calls: the first must pass exactly LinkPackageHeader.Size() bytes to fill the
 * header, and the second must pass exactly DataLen bytes for the payload. The headerRead flag
 * records which step comes next, and the header-and-data constructor skips the first step.
 */
using System.Collections.Generic;
using Hmi.Link.V2.Utility;

namespace Hmi.Link.V2.Package {
    public class LinkPackage : IPackage {
        public LinkPackageHeader Header;
        public byte[] Data;

        public ushort SeqID {
            get { return Header.SeqID; }
            set { Header.SeqID = value; }
        }

        public byte Cmd {
            get { return Header.Cmd; }
            set { Header.Cmd = value; }
        }


        public byte SubCmd {
            get { return Header.SubCmd; }
            set { Header.SubCmd = value; }
        }

        public byte[] Payload {
            get { return Data; }
            set { Data = value; }
        }


        public bool IsAck {
            get { return Header.HandleFlag;}
            set { Header.HandleFlag = value;}
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public LinkPackage() { }

        public LinkPackage(LinkPackageHeader header, byte[] data) {
            Header = header;
            Data = data;
            // Marks the header as known, so the next Init call is treated as payload.
            headerRead = true;
        }

        private bool headerRead;

        public List<byte[]> ToPackageBytes() {
            return new List<byte[]> { ToBytes() };
        }

        /// <summary>
        /// DataLen is set from the payload before the header is written.
        /// </summary>
        public byte[] ToBytes() {
            // Example: a 20-byte payload sets DataLen to 20 and returns the header size plus 20
            // bytes. Null Data gives a header-only frame with DataLen 0.
            int len = Data != null ? Data.Length : 0;
            Header.DataLen = len;
            byte[] head = LinkHelper.StructToBytes(Header);
            byte[] bytes = new byte[head.Length + len];
            head.CopyTo(bytes, 0);
            if (len > 0) {
                Data.CopyTo(bytes, head.Length);
            }
            return bytes;
        }

        public bool Init(byte[] data, int len) {
            if (data == null || len > data.Length) {
                return false;
            }
            if (!headerRead) {
                if (len != LinkPackageHeader.Size()) {
                    return false;
                }
                Header = LinkHelper.BytesToStuct<LinkPackageHeader>(data);
                headerRead = true;
                return true;
            }
            // For DataLen 0 the second call must pass len 0, and Data becomes an empty array.
            if (len != Header.DataLen) {
                return false;
            }
            Data = new byte[len];
            System.Array.Copy(data, Data, len);
            return true;
        }

        public int PayloadLen() {
            return Header.DataLen;
        }

    }
}
