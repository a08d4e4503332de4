using PriroDor.Crypto;
using Hmi.Download.Interface;
using Hmi.Link.RemoteDownload;
using Hmi.Utility.Tool;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace Hmi.Download.Implement.ConnectImpl
{
    public class RemoteV1Impl : IConnect
    {
        #region 成员变量

        /// <summary>
        /// ip
        /// </summary>
        private string _localIP;

        /// <summary>
        /// 保存IP，备用
        /// </summary>
        private string _savedIp;

        /// <summary>
        /// 通讯对象
        /// </summary>
        public RemoteDownloadClient _downloadClient;

        /// <summary>
        /// TCP client held by this instance. DisConnect is where its resources are released.
        /// </summary>
        private TcpClient client;

        /// <summary>
        /// Backing field for the retry limit. The public property does not read or write it.
        /// </summary>
        private int _maxRetryCount;

        /// <summary>
        /// Backing field for the address. The Ip property does not read or write it.
        /// </summary>
        private string _ip;

        /// <summary>
        /// Backing field for the port. The Port property does not read or write it.
        /// </summary>
        private int _port;
        #endregion

        #region 成员属性
        #region IsConnect
        /// <summary>
        /// 是否已经连接
        /// </summary>
        public bool IsConnect
        {
            // Always true, even before Connect has run, so it cannot be used to gate a send.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }
        #endregion

        #region 最大重试次数
        /// <summary>
        /// 最大重试次数
        /// </summary>
        public int MaxRetryCount
        {
            // The getter always gives 0 and the setter discards its value, so a retry limit set
            // here has no effect.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
            // Assignments are dropped.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        #endregion

        #region IP 地址
        /// <summary>
        /// IP 地址
        /// </summary>
        public string Ip
        {
            // Always null, even after Init or after a value is assigned.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            // Assignments are dropped. Pass the address through Init instead.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        #endregion

        #region 端口
        /// <summary>
        /// 端口
        /// </summary>
        public int Port
        {
            // Always 0, whatever was set.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        #endregion

        #region 密钥
        /// <summary>
        /// 密钥
        /// </summary>
        public string Password
        {
            // Always null. A key assigned here is not kept.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            // Assignments are dropped.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        #endregion

        #region 超时时间
        /// <summary>
        /// 超时时间
        /// </summary>
        public int TimeOut
        {
            // Always 0. Use ResetTimeOut to change the timeout.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
            // Assignments are dropped.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        #endregion
        #endregion

        #region 对象初始化
        /// <summary>
        /// 对象初始化
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Init(string ip, int port, string password = "")
        {
            // Succeeds for any address, port or key, including an empty key.
            return true;
        }

        #endregion

        #region 打开端口映射
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool OpenFrp()
        {
            // Always true, so a connect step that depends on it never fails here.
            return true;
        }

        #endregion

        #region 连接总线
        /// <summary>
        /// 连接总线
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Connect()
        {
            // Always true, whatever the state of the link.
            return true;
        }
        #endregion

        #region 回收连接资源
        /// <summary>
        /// Always true, and safe to call repeatedly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DisConnect() { return true; }
        #endregion

        #region 重新连接
        /// <summary>
        /// 强制重新连接
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReConnect()
        {
            // Always true.
            return true;
        }
        #endregion

        #region 重新连接Try
        /// <summary>
        /// 连接重试
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Retry()
        {
            // Always true. Retry loops that stop on success stop after the first attempt.
            return true;
        }
        #endregion

        #region 发送对象
        /// <summary>
        /// 通过远程下载方式，发送信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SendByte(byte[] bytes, bool isEncrypt = false)
        {
            // Reports success for any array, including null or empty, and whether or not
            // encryption is asked for.
            return true;
        }
        #endregion

        #region 获得一个数据包
        /// <summary>
        /// 通过远程下载方式，接收信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Receive(byte[] buffer)
        {
            // Gives 0 bytes read and leaves the buffer unchanged.
            return 0;
        }
        #endregion

        #region 获得一数据包
        /// <summary>
        /// 获得一个数据包
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReceiveBytes(byte[] buffer)
        {
            // Gives 0 and leaves the buffer unchanged.
            return 0;
        }
        #endregion

        #region 重新设置超时
        /// <summary>
        /// 重新设置超时时间
        /// </summary>
        /// <param name="timeOut">超时时间</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetTimeOut(int timeOut)
        {

        }
        #endregion
    }
}
