/*
 * Keeps the runtime type of each item in an array or list through a Json.NET round trip. On write,
 * every non-null item is wrapped in an object that holds its type's full name under Type and its
 * own JSON under Value. On read, FindType turns that name back into a type, and the item is
 * rebuilt as that type. Null items stay null in both directions. CanRead and CanWrite follow the
 * constructor flags, so one direction can be left to Json.NET's default handling.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Hmi.BaseTool.Json
{
    public class ArrayConvertrer : JsonConverter
    {
        /// <summary>
        /// Backs CanRead. When it is false, Json.NET reads the collection itself and never calls
        /// ReadJson.
        /// </summary>
        private bool read_;

        /// <summary>
        /// Backs CanWrite. When it is false, Json.NET writes the collection itself, with no Type or
        /// Value wrappers.
        /// </summary>
        private bool write_;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ArrayConvertrer() : this(true, true)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ArrayConvertrer(bool canread, bool canwrite = true)
        {
            read_ = canread;
            write_ = canwrite;
        }

        public override bool CanRead
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return read_;
            }
        }

        public override bool CanWrite
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return write_;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CanConvert(Type objectType)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // The list's items may be of subclasses of the element type: each item carries its type name.
            if (reader.TokenType == JsonToken.Null) return null;
            // An array gives its element type, and a generic list gives its first type argument. A
            // non-generic list falls back to object, so its unwrapped items come back as plain
            // JSON objects.
            var elementType = objectType.IsArray ? objectType.GetElementType()
                : objectType.GetGenericArguments().FirstOrDefault() ?? typeof(object);
            var items = new List<object>();
            foreach (var token in JArray.Load(reader))
            {
                if (token.Type == JTokenType.Null) { items.Add(null); continue; }
                var obj = token as JObject;
                // A wrapper whose Type name FindType cannot resolve gets a null type. The whole
                // token, wrapper included, is then read as the element type.
                var type = obj?["Type"] != null ? FindType((string)obj["Type"]) : null;
                items.Add(type != null ? obj["Value"].ToObject(type, serializer) : token.ToObject(elementType, serializer));
            }
            if (objectType.IsArray)
            {
                var array = Array.CreateInstance(elementType, items.Count);
                for (int i = 0; i < items.Count; i++) array.SetValue(items[i], i);
                return array;
            }
            // An existing list is reused and cleared first, so items are not doubled. With no
            // existing list, the target type must have a parameterless constructor, because
            // Activator.CreateInstance creates it.
            var list = existingValue as IList ?? (IList)Activator.CreateInstance(objectType);
            list.Clear();
            foreach (var item in items) list.Add(item);
            return list;
        }

        private static Type FindType(string name)
        {
            // WriteJson stores only FullName, without the assembly, and Type.GetType by that name
            // only looks in the calling assembly and mscorlib. So every loaded assembly is
            // searched next, and the first match in load order wins. A name found nowhere gives
            // null.
            return Type.GetType(name) ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteStartArray();
            foreach (var item in (IEnumerable)value)
            {
                if (item == null) { writer.WriteNull(); continue; }
                writer.WriteStartObject();
                writer.WritePropertyName("Type");
                // For example, a list holding a Circle and a null writes [{"Type":"<Circle's full
                // name>","Value":{...}}, null].
                writer.WriteValue(item.GetType().FullName);
                writer.WritePropertyName("Value");
                serializer.Serialize(writer, item);
                writer.WriteEndObject();
            }
            writer.WriteEndArray();
        }
    }

}
