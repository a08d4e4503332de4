using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Hmi.Frame.Kit
{
    public static class DataCodecUtil
    {
        /// <summary>
        /// The object stored in a binary-serialized file, or null when the file is missing or
        /// empty.
        /// </summary>
        public static object DeSerializeObject(string path)
        {
            if (!File.Exists(path) || new FileInfo(path).Length == 0) return null;
            using (var stream = File.OpenRead(path))
                return new BinaryFormatter().Deserialize(stream);
        }
    }
}
