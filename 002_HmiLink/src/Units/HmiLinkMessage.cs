/*
 * Holds one link frame as a byte array plus its header fields, and acts as the meeting point
 * between a waiting requester and the transport's read loop. SetResponse stores the reply and
 * pulses Lockobj. GetResult then either parses the protobuf body after the first 7 bytes or, for
 * an exception reply, hands the call to that reply.
 */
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
        /// 应答报文，到达后唤醒等待在Lockobj上的请求方
        /// </summary>
        private ILinkMessage response;

        public HmiLinkMessage()
        {
        }

        /// <summary>
        /// 远程下载消息：报文头与消息类型
        /// </summary>
        public HmiLinkMessage(HmiLinkMBAP mbap, HmiLinkMessageType msgType)
        {
            // This constructor sets only the header struct and the type; MessageFrame stays null
            // until Initialize is called.
            this.mbap = mbap;
            MsgType = msgType;
        }

        /// <summary>
        /// 远程下载消息的报文头
        /// </summary>
        public HmiLinkMBAP mbap { get; set; }

        /// <summary>
        /// 远程下载消息类型
        /// </summary>
        public HmiLinkMessageType MsgType { get; set; }

        /// <summary>
        /// 请求方等待应答时使用的锁
        /// </summary>
        public object Lockobj { get; } = new object();

        /// <summary>
        /// 要发送的字节
        /// </summary>
        public virtual byte[] GetData()
        {
            return messageframe;
        }

        /// <summary>
        /// 把应答交给请求并唤醒等待方
        /// </summary>
        public void SetResponse(ILinkMessage message)
        {
            // A requester waiting on this reply must hold Lockobj and call Monitor.Wait. PulseAll
            // wakes every thread waiting on it, not just one.
            lock (Lockobj)
            {
                response = message;
                System.Threading.Monitor.PulseAll(Lockobj);
            }
        }

        /// <summary>
        /// 把应答报文功能码之后的字节解析为T；异常应答抛出SlaveException
        /// </summary>
        public T GetResult<T>() where T : Google.Protobuf.IMessage, new()
        {
            // If no reply has arrived yet, the result is null for a reference-type T.
            if (response == null)
            {
                return default(T);
            }
            // For a SlaveExceptionResponse this call throws a SlaveException rather than returning
            // a value.
            if (response.IsExpection)
            {
                return response.GetResult<T>();
            }
            T result = new T();
            // The body starts after 6 header bytes and the function code. For example, a 27-byte
            // frame gives 20 bytes to MergeFrom.
            result.MergeFrom(new Google.Protobuf.CodedInputStream(response.MessageFrame, 7, response.MessageFrame.Length - 7));
            return result;
        }

        byte[] messageframe;

        /// <summary>
        /// 报文头
        /// </summary>
        public HmiLinkMBAP mBAP
        {
            get
            {
                // The header is parsed again from the frame on every get, so it reflects any bytes
                // changed in the array since Initialize.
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
            get;
        }

        /// <summary>
        /// 初始化消息对象的值
        /// </summary>
        /// <param name="frame"></param>
        public virtual void Initialize(byte[] frame)
        {
            // The array itself is kept, not a copy, so later writes to it, such as the id bytes
            // set in ConstructRequestMessage, show up in MessageFrame.
            messageframe = frame;
        }
    }
}
