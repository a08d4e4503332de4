using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DotNet.Utilities
{
    /// <summary>
    /// JSON 文本转为对象
    /// </summary>
    public static class ConvertJson
    {
        private static readonly JsonSerializer serializer = JsonSerializer.Create(new JsonSerializerSettings()
        {
            TypeNameHandling = TypeNameHandling.Auto,
        });

        /// <summary>
        /// 取 JSON 对象中 key 的值转为 T；没有该键时 obj 不变
        /// </summary>
        public static void GetJosn<T>(ref T obj, string json, string key)
        {
            var token = JObject.Parse(json)[key];
            if (token != null)
            {
                obj = token.ToObject<T>(serializer);
            }
        }

        /// <summary>
        /// 整段 JSON 转为 T；空文本时 obj 不变
        /// </summary>
        public static void JsonToObject<T>(ref T obj, string json)
        {
            if (string.IsNullOrWhiteSpace(json)) return;
            obj = JsonConvert.DeserializeObject<T>(json, new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.Auto });
        }
    }
}
