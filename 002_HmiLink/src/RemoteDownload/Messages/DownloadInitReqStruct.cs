/*
 * Lays out the request and the reply that start a download as packed, sequential structs, so each
 * can be marshaled to or from a flat byte frame with its fields back to back.
 */
namespace Hmi.Link.RemoteDownload.Messages
{
    /// <summary>
    /// With no padding, TotalSize starts right after the 16 FileMd5 elements, and the two ushorts
    /// close the struct.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct DownloadInitReqStruct   //*RemoteDownloadStruct
    {
        //使用Pack = 1，单字节对齐
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 16)]//SizeConst 使用MarshalAs指令是指定该数组容量，不是占用字节参考：ByValArray
        public char[] FileMd5;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]//U4 4个字节无符号数，所以下载的包文件大小不超过2的32次方-1 ，约等于4G
        public uint TotalSize;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)]//U2 2个字节表示 无符号短整型整型，非常有用，值从0到65535。
        public ushort DownloadType;//位控加载模式
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)]//U2 2个字节表示 无符号短整型整型，非常有用，值从0到65535。
        public ushort PackResponseInterval;
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct DownloadInitResponseStruct   //*RemoteDownloadStruct
    {
        /// <summary>
        /// IsReady comes first as a 2-byte value, so FileMd5 here starts at offset 2, unlike in the
        /// request.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)]
        public ushort IsReady;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] FileMd5;
        /// <summary>
        /// BreakPoint sits right after the 16 FileMd5 elements.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
        public uint BreakPoint;
    }
}
