using Hmi.BaseTool.Extend;
using Hmi.Link.Interface;
using Hmi.Link.Units;
using System.Threading;

namespace Hmi.Link.Transports
{
    /// <summary>
    /// 链路协议的TCP传输类
    /// </summary>
    public class HmiLinkIPTransport : AbstractLinkTransport
    {
        /// <summary>
        /// Never null once constructed: both the constructor and the setter reject null.
        /// </summary>
        private IMessageFactory messageFactory;

        /// <summary>
        /// Declared but not created anywhere in this class, so it stays null.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;

        /// <summary>
        /// Separate from the base class _syncLock; nothing here locks on it yet.
        /// </summary>
        private object readLockobj = new object();

        /// <summary>
        /// 链路协议的TCP传输类的构造函数，指定了IStreamResource的实现和IMessageFactory的实现
        /// </summary>
        /// <param name="streamResource">IStreamResource的实现</param>
        /// <param name="factory">IMessageFactory的实现</param>
        public HmiLinkIPTransport(IStreamResource streamResource, IMessageFactory factory)
          : base(streamResource)
        {
            // Fails here rather than on the first message when no factory is given.
            ArgExceptionUtility.ThrowIfNull(factory, nameof(factory));

            messageFactory = factory;
        }

        /// <summary>
        /// 获取或设置消息格式化工厂
        /// </summary>
        public IMessageFactory MessageFactory
        {
            get
            {
                return messageFactory;
            }
            set
            {
                ArgExceptionUtility.ThrowIfNull(value, nameof(MessageFactory));

                messageFactory = value;
            }
        }

        /// <summary>
        /// 从Stream对象获取数据帧
        /// </summary>
        /// <returns>数据帧</returns>
        private byte[] Read(IStreamResource streamResource)
        {
            // One read gives one frame: the function code and body overwrite the length bytes of the
            // header, so the frame carries no length of its own. An empty result means the stream ended.
            byte[] buffer = new byte[LinkConstValue.DownLoadSinglePackageSize];
            int count = streamResource.Read(buffer, 0, buffer.Length);
            System.Array.Resize(ref buffer, count);
            return buffer;
        }

        /// <summary>
        /// 接收到的响应报文引发的异常是否应该重传
        /// </summary>
        /// <param name="request">请求报文</param>
        /// <param name="response">响应报文</param>
        /// <returns>是否应该重传</returns>
        internal override bool OnShouldRetryResponse(ILinkMessage request, ILinkMessage response)
        {
            // Same as the base policy: every response is treated as retryable.
            return true;
        }

        /// <summary>
        /// 验证响应报文
        /// </summary>
        /// <param name="request">发生请求报文</param>
        /// <param name="response">接收到的响应报文</param>
        internal override void OnValidateResponse(ILinkMessage request, ILinkMessage response)
        {
        }

        /// <summary>
        /// 读取接收到的响应报文
        /// </summary>
        /// <returns></returns>
        internal override ILinkMessage ReadResponse<T>()
        {
            byte[] frame = Read(StreamResource);
            return frame.Length == 0 ? null : messageFactory.DeserializeResponseMessage(frame);
        }

        /// <summary>
        /// 发送请求报文
        /// </summary>
        /// <param name="message">请求报文</param>
        internal override void Write(ILinkMessage message)
        {
            StreamResource.Write(message.MessageFrame, 0, message.MessageFrame.Length);
        }
    }
}
