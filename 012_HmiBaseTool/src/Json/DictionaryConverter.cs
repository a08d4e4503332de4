/*
 * A Json.NET converter that claims every type. Reading yields null whatever the input holds, and
 * writing emits nothing for the value.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Runtime.CompilerServices;

namespace Hmi.BaseTool.Json
{
    public class DictionaryConverter : Newtonsoft.Json.JsonConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CanConvert(Type objectType)
        {
            // Returning true means it is offered any type it is attached to or registered for.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddTypeAndVerMessage(JContainer jcontainer, object value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DictionaryConverter()
        {
        }
    }

}
