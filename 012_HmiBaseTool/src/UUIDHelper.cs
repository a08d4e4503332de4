/*
 * Produces identifiers from Guid.NewGuid in several forms: 16 raw bytes, a 32-character uppercase
 * hex string built from those bytes, a hex string of the first 8 bytes, a 64-bit number, and the
 * standard hyphenated text.
 */
using System;
using System.Text;

namespace Hmi.BaseTool
{
    public class UUIDHelper
    {
        #region 生成一个永不重复的长度为36的字符串

        /// <summary>
        /// 生成一个永不重复的长度为36的字符串
        /// </summary>
        /// <returns></returns>
        public static string GetGuid()
        {
            var guidArray = GetGuidByteArray();

            var builder = new StringBuilder();
            // Each byte becomes exactly two hex digits; a zero byte is written as "00" in every
            // branch, the same text x2 would give, so the result is always 32 uppercase characters
            // with no hyphens.
            for (int i = 0; i < guidArray.Length; i++)
            {
                if (guidArray[i] == 0x00)
                {
                    switch (i)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3://unmber is 01 02 03 because of bigend
                            {
                                builder.Append("00");
                                break;
                            }

                        default:
                            {
                                builder.Append("00");
                                break;
                            }
                    }

                }

                else
                {
                    builder.Append(guidArray[i].ToString("x2"));
                }
            }

            return builder.ToString().ToUpper();
        }
        #endregion

        #region 获取16字节的guid值
        /// <summary>
        /// 获取16字节的guid值
        /// </summary>
        /// <returns></returns>
        public static byte[] GetGuidByteArray()
        {
            byte[] bytes = new byte[16];
            var guid = Guid.NewGuid();
            // Each conversion pair below reads bytes from guid.ToByteArray() and writes the same
            // bytes back, because BitConverter reads and writes in one byte order; the result
            // therefore matches the Guid's own 16-byte array.
            var i = BitConverter.ToInt32(guid.ToByteArray(), 0);
            Array.Copy(BitConverter.GetBytes(i), 0, bytes, 0, 4);

            var s = BitConverter.ToInt16(guid.ToByteArray(), 4);
            byte[] bts = BitConverter.GetBytes(s);
            byte[] bts1 = new byte[4] { bts[0], bts[1], 0x00, 0x00 };
            int ds = BitConverter.ToInt32(bts1, 0);
            bts = BitConverter.GetBytes(ds);
            bytes[4] = bts[0];
            bytes[5] = bts[1];

            var s1 = BitConverter.ToInt16(guid.ToByteArray(), 6);
            var bts2 = BitConverter.GetBytes(s1);
            var bts3 = new byte[4] { bts2[0], bts2[1], 0x00, 0x00 };
            var ds1 = BitConverter.ToInt32(bts3, 0);
            var bts4 = BitConverter.GetBytes(ds1);
            bytes[6] = bts4[0];
            bytes[7] = bts4[1];

            var ds2 = BitConverter.ToInt64(guid.ToByteArray(), 8);
            var bs = BitConverter.GetBytes(ds2);

            Array.Copy(bs, 0, bytes, 8, 8);
            return bytes;
        }

        #endregion

        /// <summary>
        /// 生成16位的GUID
        /// </summary>
        /// <returns></returns>
        public static string GuidTo16String()
        {
            // The "x" format drops leading zeros, so the text has at most 16 lowercase digits,
            // e.g. a value starting 0x0abc gives 15. Negative values always print all 16.
            long i = BitConverter.ToInt64(Guid.NewGuid().ToByteArray(), 0);
            return i.ToString("x");
        }

        /// <summary>
        /// 返回guid对应的long类型值,
        /// 由于guid是16个字节，从第0开始和第8个开始取出来的long值如果重复的话，
        /// 则最终的guid也必然重复，因此两者区分，才能保证guid的唯一性
        /// </summary>
        /// <returns></returns>
        public static long GuidToLongID()
        {
            byte[] buffer = Guid.NewGuid().ToByteArray();
            // XOR folds bytes 0–7 and bytes 8–15 into one 64-bit value.
            return BitConverter.ToInt64(buffer, 0) ^ BitConverter.ToInt64(buffer, 8);
        }

        /// <summary>
        /// 生成标准Guid字符串  
        /// </summary>
        /// <returns></returns>
        public static string GetUUIDStr()
        {
            // Default format: 36 lowercase characters with hyphens, as
            // xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx.
            return Guid.NewGuid().ToString();
        }

    }
}
