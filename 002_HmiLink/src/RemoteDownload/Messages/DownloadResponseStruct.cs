/*
 * Holds a download's result as a packed flag byte and an error code.
 */
namespace Hmi.Link.RemoteDownload.Messages
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct DownloadResponseStruct   //*RemoteDownloadStruct
    {       //下载结果
        /// <summary>
        /// Pack = 1 puts ErrorCode at offset 1, which makes the struct 3 bytes rather than 4.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte IsSuccess;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)]
        public ushort ErrorCode;
    }
}
