/*
 * Holds two shared Json.NET serializers, both writing indented JSON and differing only in how they
 * record .NET type names. The static constructor builds both once, before the class is first used,
 * so code reading the fields through the class finds them set.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Runtime.CompilerServices;

namespace Hmi.BaseTool.Json
{
    public class JsonConverterHelper
    {
        /// <summary>
        /// With TypeNameHandling.Auto, $type is written only where an object's runtime type differs
        /// from the declared type.
        /// </summary>
        public static JsonSerializer JsonSerialzerAuto;

        /// <summary>
        /// With TypeNameHandling.All, $type is written for every object and collection, whatever
        /// the declared type.
        /// </summary>
        public static JsonSerializer JsonSerialzerAll;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetStaticVer(Type objectType)
        {
            return default(int);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object ParseObjByVer(Type objectType, int ver, object o, int over)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonConverterHelper()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static JsonConverterHelper()
        {
            JsonSerialzerAuto = JsonSerializer.Create(new JsonSerializerSettings
            {
                Formatting = Formatting.Indented,
                TypeNameHandling = TypeNameHandling.Auto
            });
            JsonSerialzerAll = JsonSerializer.Create(new JsonSerializerSettings
            {
                Formatting = Formatting.Indented,
                TypeNameHandling = TypeNameHandling.All
            });
        }
    }
}
