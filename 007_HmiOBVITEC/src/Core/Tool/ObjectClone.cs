/*
 * An extension method that deep copies an object by binary serializing it into memory and reading
 * it back. A null object returns default, and fields marked NonSerialized come back unset.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Hmi.OBVITEC.Core.Tool
{
    /// <summary>
    /// 通过二进制序列化做深拷贝，对象图中的类型须标记[Serializable]
    /// </summary>
    public static class ObjectClone
    {
        public static T DeepClone<T>(this T obj)
        {
            if (obj == null)
            {
                return default(T);
            }
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(ms, obj);
                // Rewinds the stream so deserialization starts at the first byte written.
                ms.Position = 0;
                return (T)formatter.Deserialize(ms);
            }
        }
    }
}
