/*
 * Base for link-layer transports: it holds the stream resource, the retry settings and the
 * timeouts, and sends request bytes while a background loop matches replies to waiting requests.
 * Send writes under _syncLock and, on its first call, starts ReadLoop on a long-running task.
 * ReadLoop calls the subclass's ReadResponse, takes the transaction id from the first two bytes of
 * each reply, and hands the reply through SetResponse to the message registered under that id.
 * Subclasses supply ReadResponse, Write and OnValidateResponse. Timeouts, Close and TryReconnect
 * pass straight to the stream resource, so it must be set before they are used.
 */
using Hmi.BaseTool.Extend;
using Hmi.Link.Interface;
using Hmi.Link.Units;
using System;
using System.Diagnostics;
using System.Net;
using System.Threading;

namespace Hmi.Link.Transports
{
    /// <summary>
    /// 数据链路层消息传输对象抽象类
    /// </summary>
    public abstract class AbstractLinkTransport
    {
        /// <summary>
        /// Held by Send so that concurrent callers write whole frames without mixing their bytes,
        /// and so that the read loop is created only once.
        /// </summary>
        internal readonly object _syncLock = new object();

        /// <summary>
        /// 消息重发次数，可通过调用此类的Retries属性进行获取或设置
        /// </summary>
        private int _retries = 2;

        /// <summary>
        /// 消息重发时等待间隔时间，可通过调用此类的WaitToRetryMilliseconds属性进行获取或设置
        /// </summary>
        private int _waitToRetryMilliseconds = (int)TimeSpan.FromSeconds(1).TotalMilliseconds;

        /// <summary>
        /// 流资源接口
        /// </summary>
        private IStreamResource streamResource;

        /// <summary>
        /// 是否是单播通讯
        /// </summary>
        public bool UnicastingMessaging = false;

        /// <summary>
        /// 旧的响应报文重试阈值
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint _retryOnOldResponseThreshold = 10u;

        /// <summary>
        /// 从机忙时是否计入重试次数
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _slaveBusyUsesRetryCount = true;

        public ManualResetEventSlim OnUnicatMessageResetEventSlim;

        /// <summary>
        /// 验证响应报文
        /// </summary>
        /// <param name="request">发生请求报文</param>
        /// <param name="response">接收到的响应报文</param>
        internal abstract void OnValidateResponse(ILinkMessage request, ILinkMessage response);

        /// <summary>
        /// 单播传输，并接收响应报文
        /// </summary>
        /// <param name="message">请求报文</param>
        internal virtual T UnicastMessage<T>(ILinkMessage message) where T : ILinkMessage
        {
            // For a reference-type T this returns null, so callers get no reply unless a subclass
            // overrides it.
            return default(T);
        }

        /// <summary>
        /// 读取接收到的响应报文
        /// </summary>
        /// <returns></returns>
        internal abstract ILinkMessage ReadResponse<T>() where T : ILinkMessage;

        /// <summary>
        /// 发送请求报文
        /// </summary>
        /// <param name="message">请求报文</param>
        internal abstract void Write(ILinkMessage message);

        /// <summary>
        /// 隐藏的默认构造函数
        /// </summary>
        internal AbstractLinkTransport()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_streamResource">流资源</param>
        internal AbstractLinkTransport(IStreamResource _streamResource)
        {
            // The parameterless constructor leaves this null; the StreamResource setter must then
            // supply it before any property or method that uses the stream is called.
            streamResource = _streamResource;
        }

        #region  属性

        /// <summary>
        /// 获取或设置消息重发次数，取值范围0到5,默认2
        /// </summary>
        public int Retries
        {
            get
            {
                return _retries;
            }
            set
            {
                // Values outside 0 to 5 are checked by ArgExceptionUtility before the field is
                // stored; in-range values replace the default of 2.
                ArgExceptionUtility.ThrowIfOutOfRange(value, 0, 5, nameof(Retries));

                _retries = value;
            }
        }

        /// <summary>
        /// 从机响应报文是失败信息时，认为是旧消息的响应消息，旧消息的响应数量
        /// </summary>
        public uint RetryOnOldResponseThreshold
        {
            get
            {
                return _retryOnOldResponseThreshold;
            }
            set
            {
                // The allowed range is 0 to 60, and the default is 10.
                ArgExceptionUtility.ThrowIfOutOfRange(value, 0u, 60u, nameof(RetryOnOldResponseThreshold));

                _retryOnOldResponseThreshold = value;
            }
        }

        /// <summary>
        /// 当响应帧时从机忙时，也不断重试发送请求命令
        /// </summary>
        public bool SlaveBusyUsesRetryCount
        {
            get
            {
                return _slaveBusyUsesRetryCount;
            }
            set
            {
                _slaveBusyUsesRetryCount = value;
            }
        }

        /// <summary>
        /// 获取或设置消息重发时间间隔值，单位：毫秒，默认1000毫秒
        /// </summary>
        public int WaitToRetryMilliseconds
        {
            get
            {
                return _waitToRetryMilliseconds;
            }
            set
            {
                // Zero is accepted, so no wait between retries is allowed; negative values are
                // rejected by the range check.
                ArgExceptionUtility.ThrowIfOutOfRange(value, 0, int.MaxValue, nameof(WaitToRetryMilliseconds));

                _waitToRetryMilliseconds = value;
            }
        }

        /// <summary>
        /// 读取超时时间，可通过调用此类的ReadTimeout属性进行读取或写入
        /// </summary>
        public int ReadTimeout
        {
            get
            {
                // This reads the stream's own value, so a change made directly on the stream
                // resource shows up here.
                return streamResource.ReadTimeout;
            }
            set
            {
                streamResource.ReadTimeout = value;
            }
        }

        /// <summary>
        /// 写入超时时间，可通过调用此类的WriteTimeout属性进行读取或写入
        /// </summary>
        public int WriteTimeout
        {
            get
            {
                return streamResource.WriteTimeout;
            }
            set
            {
                streamResource.WriteTimeout = value;
            }
        }

        /// <summary>
        /// 流资源接口
        /// </summary>
        public IStreamResource StreamResource
        {
            get { return streamResource; }
            set { streamResource = value; }
        }

        #endregion

        /// <summary>
        /// 线程睡眠
        /// </summary>
        /// <param name="waitToRetryMilliseconds">睡眠时间</param>
        internal void Sleep(int waitToRetryMilliseconds)
        {
            // This blocks the calling thread for the whole interval; a value of 0 only yields the
            // rest of its time slice.
            Thread.Sleep(waitToRetryMilliseconds);
        }

        /// <summary>
        /// 验证响应报文
        /// </summary>
        /// <param name="request">请求报文</param>
        /// <param name="response">响应报文</param>
        internal void ValidateResponse(ILinkMessage request, ILinkMessage response)
        {
            OnValidateResponse(request, response);
        }

        /// <summary>
        /// 验证响应报文引发的异常是否应该重传
        /// </summary>
        /// <param name="request">请求报文</param>
        /// <param name="response">响应报文</param>
        internal bool ShouldRetryResponse(ILinkMessage request, ILinkMessage response)
        {
            // The result comes from the overridable hook, so each transport decides its own retry
            // rule.
            return OnShouldRetryResponse(request, response);
        }

        /// <summary>
        /// 验证响应报文引发的异常是否应该重传
        /// </summary>
        /// <param name="request">请求报文</param>
        /// <param name="response">响应报文</param>
        internal virtual bool OnShouldRetryResponse(ILinkMessage request, ILinkMessage response)
        {
            // By default every failed response is retried.
            return true;
        }

        /// <summary>
        /// 应答读取循环，第一次发送时启动
        /// </summary>
        private System.Threading.Tasks.Task readLoop;

        /// <summary>
        /// 发送请求字节；应答由读取循环按事务标识符交还给等待的请求
        /// </summary>
        public void Send(byte[] data)
        {
            lock (_syncLock)
            {
                // The write happens before the loop check, so the loop starts only after the first
                // request is already on the stream.
                streamResource.Write(data, 0, data.Length);
                if (readLoop == null)
                {
                    // LongRunning lets the scheduler give the loop its own thread, because it
                    // blocks on stream reads for as long as the connection lasts.
                    readLoop = System.Threading.Tasks.Task.Factory.StartNew(ReadLoop, System.Threading.Tasks.TaskCreationOptions.LongRunning);
                }
            }
        }

        /// <summary>
        /// Reads replies until the stream ends and wakes the request whose transaction id each
        /// reply carries.
        /// </summary>
        private void ReadLoop()
        {
            while (true)
            {
                ILinkMessage response;
                try
                {
                    // The type argument is ILinkMessage, so the subclass deserializes whatever
                    // reply arrives, including exception replies.
                    response = ReadResponse<ILinkMessage>();
                }
                catch (Exception)
                {
                    // Any read or parse failure ends the loop silently. readLoop stays non-null,
                    // so later Send calls do not start it again.
                    return;
                }
                if (response == null)
                {
                    // A null reply means the read returned no bytes, which HmiLinkIPTransport
                    // treats as the end of the stream.
                    return;
                }
                // Bytes 0 to 1 hold the id that ConstructRequestMessage wrote into the request.
                // The reply goes to the object that Take returns for it only if that object is an
                // HmiLinkMessage; otherwise the reply is dropped.
                ushort id = (ushort)DataConvertUtility.GetValueByByteLength(response.MessageFrame, 0, 0, 2);
                (Helper.TransactionIdHelper.Take(id) as HmiLinkMessage)?.SetResponse(response);
            }
        }

        /// <summary>
        /// 关闭数据传输对象，释放内存资源
        /// </summary>
        public void Close()
        {
            // This only closes the stream resource. The read loop ends on its own when its next
            // read fails or returns nothing.
            streamResource.Close();
        }

        /// <summary>
        /// 尝试连接
        /// </summary>
        /// <param name="iPAddress">远程ip</param>
        /// <param name="port">远程端口</param>
        public void TryReconnect(IPAddress iPAddress, int port)
        {
            streamResource.TryReconnect(iPAddress, port);
        }
    }
}
