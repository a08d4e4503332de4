/*
 * Hashes text as UTF-8 bytes with MD5 and writes each byte as two uppercase hex digits, giving 32
 * characters.
 */
using System.Security.Cryptography;
using System.Text;

namespace DotNet.Utilities
{
    /// <summary>
    /// 字符串的 MD5 摘要（十六进制大写）
    /// </summary>
    public static class Tools
    {
        public static string GetMD5(string text)
        {
            using (var md5 = MD5.Create())
            {
                var sb = new StringBuilder();
                // Null hashes like the empty string.
                foreach (var b in md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? string.Empty)))
                {
                    sb.Append(b.ToString("X2"));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// 32 位摘要的中间 16 位
        /// </summary>
        public static string Get16MD5(string text)
        {
            // Substring(8, 16) takes characters 8 through 23, dropping 8 at each end.
            return GetMD5(text).Substring(8, 16);
        }
    }
}
