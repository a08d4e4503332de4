/*
 * Writes a compile log's text to a named file in a folder.
 */
using System.IO;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// Writes the compile logs.
    /// </summary>
    public static class Utility
    {
        public static void DumpFile(string folder, string name, string text)
        {
            // Creates any missing folders first; a folder that already exists is left as it is.
            Directory.CreateDirectory(folder);
            // Replaces any file of the same name.
            File.WriteAllText(Path.Combine(folder, name), text);
        }
    }
}
