using Google.Protobuf;
using Hmi.BaseTool.Extend;
using Hmi.Link.Interface;
using System;

namespace Hmi.Link.Units
{
    /// <summary>
    /// 消息格式化默认实现
    /// </summary>
    public class DefultMessageFactory:IMessageFactory
    {
        /// <summary>
        /// 创建请求报文
        /// </summary>
        /// <param name="functionCode">功能码</param>
        /// <param name="commandNumber">命令码</param>
        /// <param name="message">protobuf的封包对象</param>
        /// <returns>请求报文</returns>
        public ILinkMessage CreatRequestMessage<T>(byte functionCode, ushort commandNumber, T message) where T : IMessage
        {
            // The protobuf body comes after a 7-byte prefix (6 header bytes plus the function
            // code), the layout DeserializeResponseMessage reads; the frame has no length field.
            byte[] ProtocolDataUnit = message.ToByteArray();

            // Example: a 20-byte body gives a 27-byte frame. The body fills bytes 7-26.
            byte[] frame = new byte[ProtocolDataUnit.Length + 7];
            // The length counts every byte after the first 6, but its header bytes 6-9 are not sent.
            uint byteLength = (uint)(frame.Length - 6);
            HmiLinkMBAP mBAP = default(HmiLinkMBAP);
            mBAP.TransactionId = 0;
            mBAP.ProtocolVersion = LinkConstValue.Version;
            mBAP.ProtoMark = LinkConstValue.ProtoMark;
            mBAP.CommandNumber = commandNumber;
            // Narrowing to ushort drops the high bits once the frame is past 65541 bytes.
            mBAP.ByteLength = (ushort)byteLength;
            byte[] mbapFrame = HmiLinkMBAP.GetMbapFrame(mBAP);

            // Only the first 6 header bytes are sent; the function code takes byte 6.
            Array.Copy(mbapFrame, 0, frame, 0, 6);

            frame[6] = functionCode;

            Array.Copy(ProtocolDataUnit, 0, frame, 7, ProtocolDataUnit.Length);

            // Transaction id is always 0, so replies cannot be matched to requests by id.
            HmiLinkMessage linkMessage = new HmiLinkMessage()
            {
                FunctionCode = functionCode,
                CommandNumber = commandNumber,
                ProtoVersion=LinkConstValue.Version,
                TransactionId=default(ushort)
            };
            linkMessage.Initialize(frame);

            return linkMessage;
        }

        /// <summary>
        /// Builds an information request and registers it under a new transaction id, written into
        /// bytes 0-1, so the transport can hand the reply with that id back to it.
        /// </summary>
        public ILinkMessage ConstructRequestMessage<T1, T2>(byte functionCode, T1 message) where T1 : IMessage where T2 : IMessage
        {
            ILinkMessage linkMessage = CreatRequestMessage(functionCode, LinkConstValue.InformationCommandNumber, message);
            ushort id = Helper.TransactionIdHelper.Register(linkMessage);
            linkMessage.MessageFrame[0] = (byte)id;
            linkMessage.MessageFrame[1] = (byte)(id >> 8);
            linkMessage.TransactionId = id;
            return linkMessage;
        }

        /// <summary>
        /// Wraps raw bytes as-is. It reads data[6], so data needs at least 7 bytes, and the command
        /// number is fixed at 3, the pass-through command.
        /// </summary>
        public ILinkMessage CreatTransmissionMessage(byte[] data)
        {
            HmiLinkMessage linkMessage = new HmiLinkMessage()
            {
                FunctionCode = data[6],
                CommandNumber = 3,
                ProtoVersion = LinkConstValue.Version,
                TransactionId = default(ushort)
            };
            linkMessage.Initialize(data);

            return linkMessage;
        }

        /// <summary>
        /// 从原始数据流反序列化从机响应的消息
        /// </summary>
        /// <param name="messageframe">原始数据流</param>
        /// <returns>从机响应的消息</returns>
        public ILinkMessage DeserializeResponseMessage(byte[] messageframe)
        {
            // Byte 6 holds the function code; a frame shorter than 7 bytes throws
            // IndexOutOfRangeException.
            byte functionCode = messageframe[6];

            // Replies whose function code has its high bit set, other than 128 itself, are turned
            // into exception responses.
            if (IsExceptionFunctionCode(functionCode))
            {
                SlaveExceptionResponse exceptionResponse = new SlaveExceptionResponse();
                exceptionResponse.Initialize(messageframe);

                return exceptionResponse;
            }

            HmiLinkMessage linkMessage = new HmiLinkMessage
            {
                FunctionCode = functionCode,
                ProtoVersion = messageframe[2],
                CommandNumber = (ushort)DataConvertUtility.GetValueByByteLength(messageframe, 4, 0, 2),
                TransactionId = (ushort)DataConvertUtility.GetValueByByteLength(messageframe, 0, 0, 2)
            };
            linkMessage.Initialize(messageframe);

            return linkMessage;
        }

        /// <summary>
        /// 是否是异常的功能码
        /// </summary>
        /// <param name="functionCode">功能码</param>
        /// <returns>是否异常</returns>
        private bool IsExceptionFunctionCode(byte functionCode)
        {
            // Codes 129..255 count as exceptions; 128 does not. The byte.MaxValue check is always
            // true for a byte.
            if (functionCode > 128)
            {
                return functionCode <= byte.MaxValue;
            }

            return false;
        }
    }
}
