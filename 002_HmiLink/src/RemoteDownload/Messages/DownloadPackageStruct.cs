/*
 * Describes one download package: a start position followed by a fixed-size data block.
 */
namespace Hmi.Link.RemoteDownload.Messages
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct DownloadPackageStruct   //*RemoteDownloadStruct
    {//包数据
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
        public uint StartPosition;
        /// <summary>
        /// SizeConst fixes the marshaled block at DownLoadSinglePackageSize bytes, right after the
        /// 4-byte StartPosition.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = (int)Units.LinkConstValue.DownLoadSinglePackageSize)]
        public byte[] Data;
    }
}
