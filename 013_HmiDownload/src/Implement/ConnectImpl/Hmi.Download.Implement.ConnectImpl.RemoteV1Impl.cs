/*
 * Keeps a TCP connection to a panel for remote download and offers it through IConnect. Init only
 * stores the address, port and password. Connect opens the TcpClient, applies the current receive
 * timeout and wraps the socket in a RemoteDownloadClient, which the file handlers reach through
 * the public _downloadClient field. ReConnect and Retry rebuild the link by calling DisConnect and
 * then Connect. SendByte, Receive and ReceiveBytes use the stream of client directly, so they need
 * a successful Connect first.
 */
using Hmi.Download.Interface;
using Hmi.Link.RemoteDownload;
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
        /// The live TCP link. It is null before the first Connect and after DisConnect, which is
        /// why IsConnect checks for null before reading Connected.
        /// </summary>
        protected TcpClient client;

        /// <summary>
        /// Backing field for the retry limit.
        /// </summary>
        private int _maxRetryCount;

        private string _ip;

        private int _port;
        private string _password;
        /// <summary>
        /// Receive timeout in milliseconds, the unit of TcpClient.ReceiveTimeout. Connect applies
        /// it to each new socket, and ResetTimeOut changes it.
        /// </summary>
        private int _timeOut = ConstConfig.RemoteReadTimeOut;
        #endregion

        #region 成员属性
        #region IsConnect
        /// <summary>
        /// 是否已经连接
        /// </summary>
        public bool IsConnect
        {
            // Connected reflects the socket's state as of its last operation. A peer that has gone
            // away can still read as connected here until a read or write fails.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return client != null && client.Connected; }
        }
        #endregion

        #region 最大重试次数
        /// <summary>
        /// 最大重试次数
        /// </summary>
        public int MaxRetryCount
        {
            // Sets how many times the loop in Retry runs. A value of zero or less makes Retry
            // return false without trying to connect.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _maxRetryCount; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _maxRetryCount = value; }
        }
        #endregion

        #region IP 地址
        /// <summary>
        /// IP 地址
        /// </summary>
        public string Ip
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _ip; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _ip = value; }
        }
        #endregion

        #region 端口
        /// <summary>
        /// 端口
        /// </summary>
        public int Port
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _port; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _port = value; }
        }
        #endregion

        #region 密钥
        /// <summary>
        /// 密钥
        /// </summary>
        public string Password
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _password; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _password = value; }
        }
        #endregion

        #region 超时时间
        /// <summary>
        /// 超时时间
        /// </summary>
        public int TimeOut
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _timeOut; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _timeOut = value; }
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
            // Only stores the values and opens no socket. A changed address takes effect on the
            // next Connect or ReConnect.
            _ip = ip;
            _port = port;
            _password = password;
            return true;
        }

        #endregion

        #region 打开端口映射
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool OpenFrp()
        {
            return true;
        }

        #endregion

        #region 连接总线
        /// <summary>
        /// 连接总线
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool Connect()
        {
            // Connects to the panel's download port, then has the panel check the password; a refused
            // password closes the link again.
            try
            {
                // A new TcpClient is created on every call because a closed TcpClient cannot be
                // connected again.
                client = new TcpClient();
                // This connect blocks. A refused, unreachable or unresolvable host throws
                // SocketException, which is caught below, so the method falls through to
                // DisConnect and returns false. A null _ip throws ArgumentNullException, which is
                // not caught here.
                client.Connect(_ip, _port);
                // The timeout is set after the connect, so it does not limit the connect itself.
                // It applies to later reads on this socket.
                client.ReceiveTimeout = _timeOut;
                // _downloadClient is replaced on every Connect. FileUpHandler and
                // RemoteFileDownloadHandle send their requests through it.
                _downloadClient = RemoteDownloadClient.CreatNewLocal(client);
                // If the result is anything other than 1, control leaves the try and reaches
                // DisConnect. A refused password therefore ends with no open link and a false
                // return.
                if (_downloadClient.VerifyPassword(_password).VerificationResult == 1)
                {
                    return true;
                }
            }
            catch (SocketException)
            {
            }
            // Reached after a socket error or a refused password. It closes the half-opened
            // client, so IsConnect then reads false.
            DisConnect();
            return false;
        }
        #endregion

        #region 回收连接资源
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DisConnect()
        {
            // The null-conditional call lets this run before any Connect, or twice in a row.
            client?.Close();
            client = null;
            return true;
        }
        #endregion

        #region 重新连接
        /// <summary>
        /// 强制重新连接
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReConnect()
        {
            // The old socket is released before Connect replaces client.
            DisConnect();
            return Connect();
        }
        #endregion

        #region 重新连接Try
        /// <summary>
        /// 连接重试
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Retry()
        {
            // Each attempt is a full ReConnect. For example, with _maxRetryCount 3 and every
            // attempt failing, there are three connects, each followed by a
            // ConstConfig.RemoteRetryGap sleep (the last one included), and then false is
            // returned.
            for (int i = 0; i < _maxRetryCount; i++)
            {
                if (ReConnect())
                {
                    return true;
                }
                // Blocks the calling thread for the whole gap.
                System.Threading.Thread.Sleep(ConstConfig.RemoteRetryGap);
            }
            return false;
        }
        #endregion

        #region 发送对象
        /// <summary>
        /// 通过远程下载方式，发送信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SendByte(byte[] bytes, bool isEncrypt = false)
        {
            // Writes the whole array in one call. It throws NullReferenceException when client is
            // null, that is, before Connect or after DisConnect.
            client.GetStream().Write(bytes, 0, bytes.Length);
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
            // One Read call. It returns however many bytes have arrived, which may be fewer than
            // the buffer holds. It returns 0 when the peer has closed, and it throws IOException
            // when ReceiveTimeout runs out.
            return client.GetStream().Read(buffer, 0, buffer.Length);
        }
        #endregion

        #region 获得一数据包
        /// <summary>
        /// 获得一个数据包
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReceiveBytes(byte[] buffer)
        {
            // Fills the whole buffer unless the link ends first.
            int count = 0;
            // A single Read may return only part of the data. For a 100-byte buffer, reads of 60
            // and then 40 give 100; a read of 60 followed by a closed link gives 60. A timeout
            // inside the loop throws and discards the partial count.
            while (count < buffer.Length)
            {
                int read = client.GetStream().Read(buffer, count, buffer.Length - count);
                // A result of 0 means the peer closed the connection. Stopping here returns the
                // partial count instead of looping for ever.
                if (read <= 0)
                {
                    break;
                }
                count += read;
            }
            return count;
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
            // The new value is stored even when no link exists, so the next Connect uses it too.
            _timeOut = timeOut;
            if (client != null)
            {
                client.ReceiveTimeout = timeOut;
            }
        }
        #endregion
    }
}
