using System.IO;

namespace Hmi.UI
{
    /// <summary>
    /// Reads the picture files under the program's Resource folder.
    /// </summary>
    public static class SrcHelper
    {
        public static byte[] GetFileData(string path)
        {
            return File.ReadAllBytes(path);
        }
    }
}
