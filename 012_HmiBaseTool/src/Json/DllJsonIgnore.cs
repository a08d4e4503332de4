/*
 * A Json.NET converter that drops a member in both directions. On write it puts null where the
 * value would go. On read it passes over the stored token and gives back null, or the default for
 * a value type.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.CompilerServices;

namespace Hmi.BaseTool.Json
{
    public class DllJsonIgnore : JsonConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CanConvert(Type objectType)
        {
            // Accepts every type, so it works on whatever member it is attached to.
            return true;
        }

        public override bool CanRead
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
        }

        public override bool CanWrite
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Skip moves past the whole token, nested objects and arrays included, so the reader
            // is left at the next member.
            reader.Skip();
            // Null, which the loader fills in (e.g. the default sampling groups); a value type can't
            // take null and gets its default.
            return objectType.IsValueType ? Activator.CreateInstance(objectType) : null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // The key stays in the file with a null value rather than being left out.
            writer.WriteNull();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DllJsonIgnore()
        {
        }
    }

}
