using System.Collections.Generic;

namespace Hmi.Link.V2.Package {
    public class LinkPackage : IPackage {
        public LinkPackageHeader Header;
        public byte[] Data;

        /// <summary>
        /// SeqID, Cmd, SubCmd and IsAck read and write Header directly and hold no state of their
        /// own.
        /// </summary>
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

        /// <summary>
        /// Same array as Data; no copy is made.
        /// </summary>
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

        public List<byte[]> ToPackageBytes() {
            return null;
        }

    }
}
