using System.Runtime.InteropServices;

namespace Hmi.Link.V2.Package
{
    /// <summary>
    /// HMI Link 1-正式协议包头定义  
    /// SeqID-序，1-7预留 8-15单片机自编程，单片机16-23为0， 
    /// 23-31HMI软件（发送包加，接受包减），即：Ver[0]+Mark&00+(Cmd << 8)+SubCmd。 
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct LinkPackageHeader
    {
        /// <summary>
        /// Pack = 1 keeps the fields back to back in declared order, with no padding.
        /// </summary>
        public ushort SeqID;
        public byte Ver;//协议版本
        public byte Mark;//数据包标志
        public byte Cmd;//空null为0
        public byte SubCmd;//空0用1最大255
        public int DataLen;

        /// <summary>
        /// Bit 7 of Mark: set on a package that answers another.
        /// </summary>
        public bool HandleFlag
        {
            get { return (Mark & 0x80) != 0; }
            set { Mark = (byte)(value ? Mark | 0x80 : Mark & 0x7F); }
        }

        /// <summary>
        /// RecvPack reads exactly this many bytes for a header: the packed size of the fields, 10.
        /// </summary>
        public static int Size()
        {
            return Marshal.SizeOf(typeof(LinkPackageHeader));
        }
    }
}
