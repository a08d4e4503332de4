using System.Security.Cryptography;
using System.Text;

namespace Hmi.BaseTool
{
    /// <summary>
    /// Hashes as hex text (lower case), e.g. to tell two pictures or two passwords apart.
    /// </summary>
    public static class HashHelper
    {
        public static string ComputeSHA1(byte[] buffer)
        {
            using (SHA1 sha1 = SHA1.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in sha1.ComputeHash(buffer))
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
