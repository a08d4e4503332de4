using System.IO;
using Newtonsoft.Json.Linq;

namespace Hmi.BaseTool
{
    public static class JsonStringConvert
    {
        /// <summary>
        /// The value of a top-level key of a JSON file, or defaultValue when the file has no such key.
        /// </summary>
        public static T LoadContentByKey<T>(string path, string key, T defaultValue)
        {
            var token = JObject.Parse(File.ReadAllText(path))[key];
            return token == null || token.Type == JTokenType.Null ? defaultValue : token.ToObject<T>();
        }
    }
}
