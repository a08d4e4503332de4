/*
 * Streams a file through MD5 and returns 32 uppercase hex characters. BitConverter yields pairs
 * such as "0A-1B", and the dashes are removed.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace DotNet.Utilities
{
    /// <summary>
    /// 文件内容的 MD5 摘要（十六进制大写，同 Tools.GetMD5）
    /// </summary>
    public static class DEncrypt
    {
        public static string GetMD5StringFromFile(string path)
        {
            using (var md5 = MD5.Create())
            using (var stream = File.OpenRead(path))
            {
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "");
            }
        }
    }
}
