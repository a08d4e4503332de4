/*
 * Reads a whole file as text; the encoding comes from a byte order mark, else UTF-8.
 */
using System.IO;

namespace DotNet.Utilities
{
    /// <summary>
    /// 文本文件的读取
    /// </summary>
    public static class FileOperate
    {
        public static string ReadFile(string path)
        {
            return File.ReadAllText(path);
        }
    }
}
