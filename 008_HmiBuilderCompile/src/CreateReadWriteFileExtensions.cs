using System.IO;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// Removes the compile item files of a folder.
    /// </summary>
    public class CreateReadWriteFileExtensions
    {
        public void DeleteFileCmp(string folder, string pattern)
        {
            if (Directory.Exists(folder))
                foreach (var file in Directory.GetFiles(folder, pattern))
                    File.Delete(file);
        }
    }
}
