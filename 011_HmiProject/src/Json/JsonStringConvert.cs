using Newtonsoft.Json.Linq;
using System.IO;

namespace Hmi.Project
{
    /// <summary>
    /// 从 JSON 文件中读取单个键
    /// </summary>
    public static class JsonStringConvert
    {
        /// <summary>
        /// 文件顶层对象中 key 的值；没有该键时为 defaultValue
        /// </summary>
        public static T LoadContentByKey<T>(string path, string key, T defaultValue)
        {
            var obj = JObject.Parse(File.ReadAllText(path));
            JToken token;
            if (obj.TryGetValue(key, out token) && token.Type != JTokenType.Null)
            {
                return token.ToObject<T>();
            }
            return defaultValue;
        }
    }
}
