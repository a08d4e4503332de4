/*
 * Holds the fixed and tunable settings for network, USB and remote download links: ports, buffer
 * sizes, retry counts and gaps, timeouts and TLV tag bytes. The const values are compiled into
 * callers, while the static int fields can be changed at run time.
 */
namespace Hmi.Download
{
    public static class ConstConfig
    {
        public const byte FrameStart = 165;
        public const int CommonPort = 5050;
        public const int DownLoadPort = 3434;
        public const int FrpCloseGap = 500;
        /// <summary>
        /// 307200 is 300 × 1024; the USB buffers below are 10485760, or 10 × 1024 × 1024.
        /// </summary>
        public const int NetReadBuff = 307200;
        /// <summary>
        /// RemoteRetryGap is a const, so this field is already 2000 here even though that constant
        /// is declared further down.
        /// </summary>
        public static int NetReadTimeOut = RemoteRetryGap;
        public static int NetRetryCount = 6;
        public const int NetRetryGap = 1000;
        public const int NetWriteBuff = 307200;
        public static int NetWriteTimeOut = RemoteRetryGap;
        public static int OldTimeOut = 15000;
        public const byte TLV_PkgIndex = 80;
        public const byte TLV_PkgTotal = 81;
        public const byte TLV_Seq = 82;
        public const byte TLV_TimeStamp = 84;
        public const byte TLV_Token = 65;
        public const string USBIP = "192.168.80.1";
        public const int UsbBaudRate = 115200;
        public const int UsbReadBuff = 10485760;
        public static int UsbReadTimeOut = RemoteRetryGap;
        public static int UsbRetryCount = 6;
        public const int UsbRetryGap = 1000;
        public const int UsbWriteBuff = 10485760;
        public static int UsbWriteTimeOut = RemoteRetryGap;

        #region 远程下载配置
        public const int RemoteDownloadBindingPort = 1197;

        /// <summary>
        /// Unlike the timeouts above, the remote read and write timeouts start at 12000 rather than
        /// RemoteRetryGap.
        /// </summary>
        public static int RemoteRetryCount = 5;
        public const int RemoteRetryGap = 2000;
        public static int RemoteReadTimeOut = 12000;
        public static int RemoteWriteTimeOut = 12000;
        public const int RemoteReadBuff = 307200;
        public const int RemoteWriteBuff = 307200;
        #endregion
    }
}
