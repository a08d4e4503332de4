/*
 * Reads and writes project parts as indented JSON files. Every save writes UTF-8 without a
 * byte-order mark. Each call gets its serializer from Create: the caller's serializer if one is
 * passed, otherwise a new one with automatic type names and the project type binder; Create then
 * adds the optional converter. Saves create the target folder first, and LoadDir runs LoadJson on
 * each matching file of a folder.
 */
using Hmi.Json.Interface;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Hmi.Json
{
    /// <summary>
    /// 工程文件的 JSON 读写：对象按声明类型保存，多态成员带 $type
    /// </summary>
    public class JsonHelper : IJsonSerial
    {
        /// <summary>
        /// The converter is added to the serializer that is returned. When that is the caller's own
        /// serializer, the converter stays in its Converters list after the call.
        /// </summary>
        private static JsonSerializer Create(JsonSerializer serializer, JsonConverter jsonConverter)
        {
            var s = serializer ?? JsonSerializer.Create(new JsonSerializerSettings()
            {
                TypeNameHandling = TypeNameHandling.Auto,
                SerializationBinder = new Hmi.Project.VerConvert.ProjectLoader.Project_Loader_V2.ProjectTypeBinder(),
                Formatting = Formatting.Indented,
            });
            if (jsonConverter != null)
            {
                s.Converters.Add(jsonConverter);
            }
            return s;
        }

        /// <summary>
        /// Creates the parent folder when it is missing; a bare file name has no folder part, so
        /// nothing is created.
        /// </summary>
        private static void EnsureDir(string path)
        {
            var dir = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
        }

        /// <summary>
        /// With typeof(T) as the declared type and automatic type names, the root gets a $type only
        /// when obj's runtime type differs from T. The file is overwritten. The result is always
        /// true, because a failure throws instead.
        /// </summary>
        public bool SaveJson<T>(string path, T obj, JsonSerializer serializer = null, JsonConverter jsonConverter = null)
        {
            EnsureDir(path);
            using (var writer = new StreamWriter(path, false, new UTF8Encoding(false)))
            {
                Create(serializer, jsonConverter).Serialize(writer, obj, typeof(T));
            }
            return true;
        }

        public bool SaveJsonString(string path, string obj)
        {
            EnsureDir(path);
            File.WriteAllText(path, obj, new UTF8Encoding(false));
            return true;
        }

        /// <summary>
        /// Declaring the root as its own runtime type means the root gets no $type; a null object
        /// is declared as object and written as null.
        /// </summary>
        public bool SaveObj(string path, object obj, JsonSerializer serializer = null)
        {
            EnsureDir(path);
            using (var writer = new StreamWriter(path, false, new UTF8Encoding(false)))
            {
                Create(serializer, null).Serialize(writer, obj, obj == null ? typeof(object) : obj.GetType());
            }
            return true;
        }

        /// <summary>
        /// Closing the JsonTextReader also closes the StreamReader beneath it. Reading as UTF-8
        /// also accepts files that start with a byte-order mark.
        /// </summary>
        public T LoadJson<T>(string path, JsonSerializer serializer = null, JsonConverter jsonConverter = null)
        {
            using (var reader = new JsonTextReader(new StreamReader(path, Encoding.UTF8)))
            {
                return Create(serializer, jsonConverter).Deserialize<T>(reader);
            }
        }

        /// <summary>
        /// A missing folder gives an empty list. Files are loaded in the order Directory.GetFiles
        /// returns them, and an exception from any one file ends the whole call.
        /// </summary>
        public List<T> LoadDir<T>(string dir, string searchFormat = "*", JsonSerializer serializer = null, JsonConverter jsonConverter = null)
        {
            var list = new List<T>();
            if (!Directory.Exists(dir)) return list;
            foreach (var file in Directory.GetFiles(dir, searchFormat))
            {
                list.Add(LoadJson<T>(file, serializer, jsonConverter));
            }
            return list;
        }
    }
}
