/*
 * Converts between hexadecimal text and byte arrays. HexString2Bytes reads two characters per byte
 * through parse, and ByteArrayToHexString writes each byte as two upper-case digits followed by a
 * space.
 */
using System;
using System.Linq;
using System.Text;

namespace Hmi.Core.Tool
{
    public class CRC
    {
        /// <summary>
        /// HexString转Bytes
        /// </summary>
        /// <param name="hexstr"></param>
        /// <returns></returns>
        public static byte[] HexString2Bytes(string hexstr)
        {
            // Length / 2 truncates, so a trailing odd character is ignored; for "1A2b" the result
            // is { 0x1A, 0x2B }.
            byte[] b = new byte[hexstr.Length / 2];
            int j = 0;
            for (int i = 0; i < b.Length; i++)
            {
                char c0 = hexstr[j++];
                char c1 = hexstr[j++];
                b[i] = (byte)((parse(c0) << 4) | parse(c1));
            }
            return b;
        }

        /// <summary>
        /// 字符串转整数
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static int parse(char c)
        {
            // Any character yields a value in 0..15 because of the mask; for example 'f' (102)
            // gives 102 - 97 + 10 = 15, and 'B' (66) gives 66 - 65 + 10 = 11.
            if (c >= 'a') return (c - 97 + 10) & 0x0f;
            if (c >= 'A') return (c - 65 + 10) & 0x0f;
            return (c - 48) & 0x0f;
        }

        /// <summary>
        /// Bytes转字符串
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string ByteArrayToHexString(byte[] data)
        {
            // Three characters per byte: { 0x0A, 0xFF } becomes "0A FF ", including the trailing
            // space.
            var hex = new StringBuilder(data.Length * 3);

            foreach (var b in data)
                hex.Append(Convert.ToString(b, 16).PadLeft(2, '0').PadRight(3, ' '));

            return hex.ToString().ToUpper();
        }

    }
}
