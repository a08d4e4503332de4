using Newtonsoft.Json;
using System;

namespace Hmi.BaseTool.Json
{
    /// <summary>
    /// 读写一个画面（或其它带多态成员的对象）：以 TypeNameHandling.Auto 处理其中的 $type，
    /// 使图元等抽象类型的成员还原为各自的类型。
    /// </summary>
    public class VersionJsonConvertrer : JsonConverter
    {
        [ThreadStatic]
        private static bool busy;

        private static readonly JsonSerializerSettings settings = new JsonSerializerSettings()
        {
            TypeNameHandling = TypeNameHandling.Auto,
            SerializationBinder = new Hmi.Project.VerConvert.ProjectLoader.Project_Loader_V2.ProjectTypeBinder(),
        };

        public override bool CanConvert(Type objectType)
        {
            return !busy;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            busy = true;
            try
            {
                return JsonSerializer.Create(settings).Deserialize(reader, objectType);
            }
            finally
            {
                busy = false;
            }
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            busy = true;
            try
            {
                // Written as object, so the value's own $type goes with it: a member declared as a
                // base type (a trigger's TrigVar) reads back as the kind it was.
                JsonSerializer.Create(settings).Serialize(writer, value, typeof(object));
            }
            finally
            {
                busy = false;
            }
        }
    }
}
