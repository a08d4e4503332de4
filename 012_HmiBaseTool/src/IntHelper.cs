using System;

namespace Hmi.BaseTool
{
    public static class IntHelper
    {
        /// <summary>
        /// A 16-bit value from two bytes, high byte first as the panel sends it.
        /// </summary>
        public static short ByteToInt16(byte[] bytes)
        {
            if (bytes == null || bytes.Length < 2) throw new ArgumentException(nameof(bytes));
            return (short)((bytes[0] << 8) | bytes[1]);
        }
    }
}
