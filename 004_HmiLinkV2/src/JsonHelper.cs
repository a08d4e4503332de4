using System;
using System.Text;
using Newtonsoft.Json;
using pb = global::Google.Protobuf;

namespace Hmi.Link.V2
{
    /// <summary>
    /// JSON of the link's parameters and replies (UTF-8). Protobuf byte fields travel as Base64;
    /// null members are left out, since a protobuf field refuses null.
    /// </summary>
    public static class JsonHelper
    {
        internal static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            Converters = { new ByteStringConverter() },
            NullValueHandling = NullValueHandling.Ignore
        };

        public static byte[] T2Bytes<T>(T t)
        {
            return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(t, Settings));
        }

        /// <summary>
        /// No bytes give default(T); a null encoding means UTF-8.
        /// </summary>
        public static T parseJson2T<T>(byte[] data, Encoding encoding)
        {
            if (data == null || data.Length == 0)
            {
                return default(T);
            }
            return JsonConvert.DeserializeObject<T>((encoding ?? Encoding.UTF8).GetString(data), Settings);
        }

        private class ByteStringConverter : JsonConverter
        {
            public override bool CanConvert(Type objectType)
            {
                return objectType == typeof(pb::ByteString);
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                return reader.TokenType == JsonToken.Null ? pb::ByteString.Empty : pb::ByteString.FromBase64((string)reader.Value);
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                writer.WriteValue(((pb::ByteString)value).ToBase64());
            }
        }
    }
}
