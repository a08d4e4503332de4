/*
 * Implements IConnect for a serial-port link. Its fields hold a SerialPort, a receive byte list
 * with its lock object, a wait signal, and a stored address, index, password and retry limit. As
 * shown, the members return fixed values: the connection methods and SendByte return true, Receive
 * and ReceiveBytes return 0, and the property getters return null or 0 while the setters discard
 * what they are given. A caller driving this class through IConnect therefore sees success and
 * receives no bytes.
 */
using Hmi.Download.Interface;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using Hmi.Link.RemoteDownload;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace Hmi.Download.Implement.ConnectImpl
{
    /// <summary>
    /// Init is virtual and serialPort is protected, so a subclass can replace the initialization
    /// and work with the port directly.
    /// </summary>
    public class UsbToComImpl : IConnect
    {
        #region 成员变量
        protected SerialPort serialPort;                 // 串口
        private List<byte> buffList;                     // 存储接收到的数据
        private object buffLock;                         // 缓存锁
        private ManualResetEvent manualResetEvent;       // 线程信号量
        private string _ip;                              // 串口实体ip
        private int _port;                               // 串口索引
        private string _password;                        // 串口实体密码
        private int _maxReCount;                         // 最大重尝试次数
        #endregion

        #region 成员属性
        #region IsConnect
        /// <summary>
        /// 是否已经连接
        /// </summary>
        public bool IsConnect
        {
            // Returns true whatever the state of serialPort, so IsConnect checks made through
            // IConnect never see this link as down.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }
        #endregion

        #region Ip
        /// <summary>
        /// 串口IP地址
        /// </summary>
        public string Ip
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            // The assigned value is dropped, so reading Ip afterwards still gives null.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        #endregion

        #region Port
        /// <summary>
        /// 串口端口
        /// </summary>
        public int Port
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
            // Port reads 0 whatever is assigned.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        #endregion

        #region Password
        /// <summary>
        /// 串口密钥
        /// </summary>
        public string Password
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            // Password reads null whatever is assigned.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        #endregion

        #region AddMaxRetryCount
        /// <summary>
        /// 最大重尝试次数
        /// </summary>
        public int MaxRetryCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
            // MaxRetryCount reads 0 whatever is assigned, and Retry below does not depend on it.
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
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
            // TimeOut reads 0 whatever is assigned. ResetTimeOut also stores nothing, so no
            // timeout value can be kept through this interface.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        #endregion
        #endregion

        #region 初始化
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool Init(string ip, int port, string password = "")
        {
            // Returns true without storing ip, port or password, so _ip, _port and _password keep
            // their default values.
            return true;
        }
        #endregion

        #region 连接
        /// <summary>
        /// 连接
        /// </summary>
        /// <returns>是否成功</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Connect()
        {
            // Reports success without opening serialPort.
            return true;
        }

        #endregion

        #region 关闭串口并清空串口缓存
        /// <summary>
        /// 关闭串口并清空串口缓存
        /// </summary>
        /// <returns>是否关闭成功</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DisConnect()
        {
            // Reports success without touching serialPort or buffList.
            return true;
        }
        #endregion

        #region 强制重新连接
        /// <summary>
        /// 强制重新连接
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReConnect()
        {
            // Returns true without calling DisConnect or Connect.
            return true;
        }
        #endregion

        #region 重新连接
        /// <summary>
        /// 重新连接
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Retry()
        {
            // Returns true on the first call, with no attempts and no wait.
            return true;
        }
        #endregion

        #region DataReceived
        /// <summary>
        /// 接受处理
        /// </summary>
        /// <param name="sender">实体</param>
        /// <param name="e">事件</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandlingPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
        }
        #endregion

        #region 读取数据
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Receive(byte[] data)
        {
            // Returns 0, which a caller reading a stream takes to mean no bytes arrived. The data
            // array is left unchanged.
            return 0;
        }
        #endregion

        #region 接受一个数据包
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReceiveBytes(byte[] buffer)
        {
            // Returns 0 and leaves the buffer unchanged.
            return 0;
        }
        #endregion

        #region 发送对象
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SendByte(byte[] bytes, bool isEncrypt = false)
        {
            // Returns true and writes nothing to the port.
            return true;
        }
        #endregion

        #region 重新设置超时时间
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
