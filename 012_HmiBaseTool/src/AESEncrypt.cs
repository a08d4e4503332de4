/*
 * Encrypts and decrypts byte arrays and whole files with AES (RijndaelManaged, ECB mode, PKCS7
 * padding), using the UTF-8 bytes of a password string as the key. EncryptFile and DecryptFile
 * read the whole file into memory, pass it through Encrypt or Decrypt and write the result, so
 * both directions need the same password. FmtPassword turns any password into exactly 32
 * characters. IsEncryptProject guesses from the leading bytes whether data is plain XML or
 * ciphertext.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Hmi.BaseTool
{
    public static class AESEncrypt
    {
        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="array"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static byte[] Encrypt(byte[] array, string key)
        {
            // Keys over 32 bytes are cut to 32, but shorter ones are not padded, so the byte count
            // must already be one AES accepts (16, 24 or 32); a 32-character ASCII string from
            // FmtPassword gives that.
            var keyArray = Encoding.UTF8.GetBytes(key);
            if (keyArray.Length > 32)
                Array.Resize(ref keyArray, 32);
            var rijndaelCipher = new RijndaelManaged
            {
                Key = keyArray,
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7
            };
            var cryptoTransform = rijndaelCipher.CreateEncryptor();
            return cryptoTransform.TransformFinalBlock(array, 0, array.Length);
        }

        public static void EncryptFile(string sourceFile, string destFile, string password)
        {
            var bytes = File.ReadAllBytes(sourceFile);
            bytes = AESEncrypt.Encrypt(bytes, password);
            File.WriteAllBytes(destFile, bytes);
        }

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="array"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static byte[] Decrypt(byte[] array, string key)
        {
            var keyArray = Encoding.UTF8.GetBytes(key);
            if (keyArray.Length > 32)
                Array.Resize(ref keyArray, 32);
            var rijndaelCipher = new RijndaelManaged
            {
                Key = keyArray,
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7
            };
            var cryptoTransform = rijndaelCipher.CreateDecryptor();
            return cryptoTransform.TransformFinalBlock(array, 0, array.Length);
        }

        public static void DecryptFile(string sourceFile, string destFile, string password)
        {
            var bytes = File.ReadAllBytes(sourceFile);
            bytes = AESEncrypt.Decrypt(bytes, password);
            File.WriteAllBytes(destFile, bytes);
        }

        public static bool IsEncryptProject(byte[] bytes)
        {
            // Data under 1024 bytes always counts as unencrypted; otherwise a first byte of '<',
            // or a zero byte followed by '<', marks plain XML, and anything else counts as
            // encrypted.
            if (bytes.Length < 1024)
                return false;

            try
            {
                //加密过的xml文件，开始可能有"\0"
                if ((bytes[0] == '\0') && (bytes[1] == '<'))
                    return false;
                if (bytes[0] == '<')
                    return false;
            }
            catch (Exception)
            {
                return true;
            }

            return true;
        }


        /// <summary>
        /// 加密需要的秘钥，秘钥长度必须为32个字符
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string FmtPassword(string key)
        {
            // The fixed suffix pads short keys and the cut drops the rest, e.g. a 5-character key
            // keeps its 5 characters plus the suffix's first 27.
            key = (key + "PLACEHOLDER_PADDING_KEY_32_CHARS").Substring(0, 32);
            return key;
        }
    }
}
