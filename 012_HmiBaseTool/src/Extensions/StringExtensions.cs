using System;
using System.Security.Cryptography;
using System.Text;

namespace DotNet.Utilities.Extensions
{
    /// <summary>
    /// 字符串扩展方法
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// MD5 of the UTF-8 bytes of text (null counts as empty), as 32 upper-case hex digits.
        /// </summary>
        public static string ToMd5String(this string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? ""))).Replace("-", "");
            }
        }
    }
}
