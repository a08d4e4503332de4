using Hmi.BaseTool.Extend;

namespace Hmi.Link.Units
{
    /// <summary>
    /// Fixed 10-byte frame header. Layout: bytes 0-1 transaction id, byte 2 protocol version, byte
    /// 3 proto mark, bytes 4-5 command number, bytes 6-9 byte length.
    /// </summary>
    public struct HmiLinkMBAP
    {
        public ushort TransactionId;

        public byte ProtocolVersion;

        public byte ProtoMark;

        public ushort CommandNumber;

        public uint ByteLength;

        public static HmiLinkMBAP CreatNewByFrame(byte[] messageframe)
        {
            // Reads 4 bytes at offset 6 using CDAB word order; the frame must hold at least 10
            // bytes or these reads run past its end.
            int valueByByteLength = DataConvertUtility.GetValueByByteLength(messageframe, 6, 0, 4, ByteOrderFormat.BigEndianCDAB, false);


            return new HmiLinkMBAP
            {
                TransactionId = (ushort)DataConvertUtility.GetValueByByteLength(messageframe, 0, 0, 2),
                ProtocolVersion = messageframe[2],
                ProtoMark = messageframe[3],
                CommandNumber = (ushort)DataConvertUtility.GetValueByByteLength(messageframe, 4, 0, 2),
                ByteLength= (uint)valueByByteLength
            };
        }

        /// <summary>
        /// Builds the 10-byte header from the struct; the length goes in CDAB word order, the
        /// other fields in SetDataBytes' default order.
        /// </summary>
        public static byte[] GetMbapFrame(HmiLinkMBAP mBAP)
        {
            byte[] mbapFrame = new byte[LinkConstValue.MbapLength];
            DataConvertUtility.SetDataBytes(mBAP.TransactionId, mbapFrame, 0);
            mbapFrame[2] = mBAP.ProtocolVersion;
            mbapFrame[3] = mBAP.ProtoMark;
            DataConvertUtility.SetDataBytes(mBAP.CommandNumber, mbapFrame, 4);
            // This 4-byte length field ends at byte 9; the request factory then writes the
            // function code at byte 6, overwriting part of it. Written in the word order that
            // CreatNewByFrame reads it in.
            DataConvertUtility.SetDataBytes(mBAP.ByteLength, mbapFrame, 6, ByteOrderFormat.BigEndianCDAB);
            return mbapFrame;
        }
    }
}
