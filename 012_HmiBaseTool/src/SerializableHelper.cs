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

        public static object DeepCopyByBinary(object obj)
        {
            if (obj == null) return null;
            using (var ms = new MemoryStream())
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize(ms, obj);
                ms.Position = 0;
                return formatter.Deserialize(ms);
            }
        }
    }
}
