using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Hmi.BaseTool
{
    /// <summary>
    /// Binary serialization of [Serializable] objects, as Base64 text where it is stored in a setting.
    /// </summary>
    public static class SerializableHelper
    {
        public static string BinarySerialize(object obj)
        {
            using (var ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, obj);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>
        /// Reads t back from the Base64 text of BinarySerialize; t becomes null when the text does not hold a T.
        /// </summary>
        public static void BinaryDeserialize<T>(ref T t, string base64) where T : class
        {
            try
            {
                using (var ms = new MemoryStream(Convert.FromBase64String(base64)))
                    t = new BinaryFormatter().Deserialize(ms) as T;
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                t = null;
            }
        }

        public static T DeepCopyByBinary<T>(this T obj)
        {
            if (obj == null) return default(T);
            using (var ms = new MemoryStream())
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize(ms, obj);
                ms.Position = 0;
                return (T)formatter.Deserialize(ms);
            }
        }

        /// <summary>
        /// Reads an object written with BinaryFormatter; t is unchanged when the file is missing.
        /// </summary>
        public static void DeserializeFromFile<T>(ref T t, string path)
        {
            if (!File.Exists(path)) return;
            using (var fs = File.OpenRead(path))
            {
                t = (T)new BinaryFormatter().Deserialize(fs);
            }
        }
    }
}
