/*
 * Represents a reply whose function code is above 128. It keeps the raw frame, reports IsExpection
 * as true, and exposes the slave's error code from byte 7. GetResult always throws, so a requester
 * that asks this reply for a result gets a SlaveException instead of data.
 */
using Hmi.BaseTool.Extend;
using Hmi.Link.Interface;
using Hmi.Link.Transports;

namespace Hmi.Link.Units
{
    /// <summary>
    /// 异常响应消息
    /// </summary>
    public class SlaveExceptionResponse : ILinkMessage
    {
        public object Lockobj { get; } = new object();

        public byte[] GetData()
        {
            return messageframe;
        }

        /// <summary>
        /// 异常应答没有结果，抛出SlaveException
        /// </summary>
        public T GetResult<T>() where T : Google.Protobuf.IMessage, new()
        {
            // HmiLinkMessage.GetResult forwards here when its reply is an exception, so the
            // exception reaches the caller waiting for the result.
            throw new Exceptions.SlaveException(this);
        }

        /// <summary>
        /// 从机响应的异常消息的字节数组结构体
        /// </summary>
        byte[] messageframe;

        /// <summary>
        /// 报文头
        /// </summary>
        public HmiLinkMBAP mBAP
        {
            get
            {
                // The header is parsed from bytes 0 to 9 of the frame, so a frame shorter than 10
                // bytes makes this getter fail.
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
            // Always true; the response factory builds this type only for function codes 129 to
            // 255.
            get;
        } = true;

        /// <summary>
        /// 异常状态码
        /// </summary>
        public int SlaveExceptionCode
        {
            get
            {
                // The function code sits at byte 6, so the code that follows it is at byte 7. A
                // frame of 7 bytes or fewer makes this throw IndexOutOfRangeException.
                return messageframe[7];
            }
        }

        /// <summary>
        /// 初始化消息对象的值
        /// </summary>
        /// <param name="frame"></param>
        public virtual void Initialize(byte[] frame)
        {
            // Only the frame is stored. FunctionCode, TransactionId and the other properties keep
            // their defaults unless the caller sets them.
            messageframe = frame;
        }
    }
}
