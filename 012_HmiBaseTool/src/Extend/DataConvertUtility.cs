namespace Hmi.BaseTool.Extend
{
    /// <summary>
    /// 字节数组与数值之间的转换
    /// </summary>
    public static class DataConvertUtility
    {
        /// <summary>
        /// Reads byteLength bytes (1 to 4) from data at byteIndex as an unsigned number in the given
        /// order, shifted right by bitIndex; with signed set the value is sign-extended from its width.
        /// </summary>
        public static int GetValueByByteLength(byte[] data, int byteIndex, int bitIndex, int byteLength, ByteOrderFormat order = ByteOrderFormat.LittleEndianDCBA, bool signed = false)
        {
            byte[] bytes = new byte[byteLength];
            System.Array.Copy(data, byteIndex, bytes, 0, byteLength);
            long value = 0;
            for (int i = 0; i < byteLength; i++)
            {
                value |= (long)bytes[OrderIndex(i, byteLength, order)] << (8 * i);
            }
            value >>= bitIndex;
            int bits = byteLength * 8 - bitIndex;
            if (signed && bits < 64 && (value & (1L << (bits - 1))) != 0)
            {
                value -= 1L << bits;
            }
            return (int)value;
        }

        /// <summary>
        /// Writes the four bytes of value into array at index in the given order.
        /// </summary>
        public static void SetDataBytes(uint value, byte[] array, int index, ByteOrderFormat order = ByteOrderFormat.LittleEndianDCBA)
        {
            for (int i = 0; i < 4; i++)
            {
                array[index + OrderIndex(i, 4, order)] = (byte)(value >> (8 * i));
            }
        }

        /// <summary>
        /// Position within a value of byteLength bytes that holds its significance-th lowest byte.
        /// </summary>
        private static int OrderIndex(int significance, int byteLength, ByteOrderFormat order)
        {
            int big = byteLength - 1 - significance;
            switch (order)
            {
                case ByteOrderFormat.BigEndianABCD:
                    return big;
                case ByteOrderFormat.BigEndianCDAB:
                    return byteLength < 4 ? big : big ^ 2;
                case ByteOrderFormat.LittleEndianBADC:
                    return byteLength < 2 ? big : big ^ 1;
                default:
                    return significance;
            }
        }
    }
}
