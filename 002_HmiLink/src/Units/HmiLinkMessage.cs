using Hmi.BaseTool.Extend;
using Hmi.Link.Interface;
using Hmi.Link.Transports;

namespace Hmi.Link.Units
{
    /// <summary>
    /// 标准的链路消息
    /// </summary>
    public class HmiLinkMessage : ILinkMessage
    {
        /// <summary>
        /// Holds the same array the caller passed in, so later changes to that array show up
        /// through MessageFrame and mBAP.
        /// </summary>
        byte[] messageframe;

        /// <summary>
        /// 报文头
        /// </summary>
        public HmiLinkMBAP mBAP
        {
            get
            {
                // The header is parsed again from the frame on every access, and this throws until
                // Initialize has been called.
                return HmiLinkMBAP.CreatNewByFrame(messageframe);
            }
        }

        /// <summary>
        /// 功能码
        /// </summary>
        public virtual byte FunctionCode
        {
            get;
            set;
        }

        /// <summary>
        /// 消息的字节数组格式
        /// </summary>
        public virtual byte[] MessageFrame
        {
            get
            {
                return messageframe;
            }
        }

        /// <summary>
        /// 消息对象本体字节数组格式
        /// </summary>
        public virtual byte[] ProtocolDataUnit
        {
            // Has no setter and is never assigned, so it always returns null.
            get;
        }

        /// <summary>
        /// 事务处理标识符，是可选的整数，范围从0到65535，它可以在同一个通信端口重复使用与不同设备的通信。
        /// </summary>
        public virtual ushort TransactionId
        {
            get;
            set;
        }

        /// <summary>
        /// 协议版本号，空值为1
        /// </summary>
        public virtual byte ProtoVersion
        {
            get;
            set;
        }

        /// <summary>
        /// 命令码
        /// </summary>
        public virtual ushort CommandNumber
        {
            get;
            set;
        }

        /// <summary>
        /// 是否异常报文
        /// </summary>
        public virtual bool IsExpection
        {
            // Never assigned, so it is always false; exception replies use SlaveExceptionResponse,
            // which sets it to true.
            get;
        }

        /// <summary>
        /// 初始化消息对象的值
        /// </summary>
        /// <param name="frame"></param>
        public virtual void Initialize(byte[] frame)
        {
            // Stores the frame only; FunctionCode and the other properties are not derived from it
            // and must be set separately.
            messageframe = frame;
        }
    }
}
