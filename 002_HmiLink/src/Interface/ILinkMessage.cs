using Hmi.Link.Units;

namespace Hmi.Link.Interface
{
    /// <summary>
    /// A frame made of a header and a protocol data unit.
    /// </summary>
    public interface ILinkMessage
    {
        /// <summary>
        /// 功能码
        /// </summary>
        byte FunctionCode { get; set; }
        /// <summary>
        /// 消息帧
        /// </summary>
        byte[] MessageFrame { get; }
        /// <summary>
        /// 协议数据单元
        /// </summary>
        byte[] ProtocolDataUnit { get; }

        /// <summary>
        /// 事物标识符
        /// </summary>
        ushort TransactionId { get; set; }

        /// <summary>
        /// 协议版本
        /// </summary>
        byte ProtoVersion { get; set; }

        /// <summary>
        /// 消息类型
        /// </summary>
        ushort CommandNumber { get; set; }

        /// <summary>
        /// 比较数据帧是否发生异常
        /// </summary>
        bool IsExpection { get; }

        /// <summary>
        /// Fills the message from a raw received frame, so the header fields and PDU can be read
        /// afterwards.
        /// </summary>
        void Initialize(byte[] frame);

        /// <summary>
        /// 等待应答时使用的锁
        /// </summary>
        object Lockobj { get; }

        /// <summary>
        /// 要发送的字节
        /// </summary>
        byte[] GetData();

        /// <summary>
        /// 应答解析出的消息
        /// </summary>
        T GetResult<T>() where T : Google.Protobuf.IMessage, new();
    }
}
