using System.Text;

namespace Hmi.BaseTool.Encryption
{
    /// <summary>
    /// Reads the text of a first-version project file (UTF-8, written unencrypted).
    /// </summary>
    public class EncryptionStruct
    {
        public static readonly EncryptionStruct ins = new EncryptionStruct();

        public string ReadBinaryFile(byte[] bytes, int length)
        {
            return Encoding.UTF8.GetString(bytes, 0, length);
        }
    }
}
