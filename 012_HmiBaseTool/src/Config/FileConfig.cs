/*
 * Loads the file's key/value texts once, in the constructor, into a dictionary that every getter
 * and setter then works on. Getters turn the stored text back into the requested type. Save
 * rewrites the file from the whole dictionary, while Save(key) merges one key into what the file
 * holds now.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Hmi.BaseTool.Config
{
    /// <summary>
    /// Settings kept in an XML file, one Item element (key, text value) per key. Text and numbers
    /// are stored as text; any other value as its binary serialization in Base64. Set and Clear
    /// change the settings in memory; Save writes them.
    /// </summary>
    class FileConfig : IBaseConfig
    {
        private readonly string path;
        private readonly Dictionary<string, string> values;

        public FileConfig(string path)
        {
            this.path = path;
            values = Read();
        }

        private Dictionary<string, string> Read()
        {
            if (!File.Exists(path)) return new Dictionary<string, string>();
            // A key repeated in the file keeps its last Item's text; an Item without a key
            // attribute groups under null, which ToDictionary rejects with an exception.
            return XDocument.Load(path).Root.Elements("Item")
                .GroupBy(e => (string)e.Attribute("key"))
                .ToDictionary(g => g.Key, g => g.Last().Value);
        }

        private void Write(Dictionary<string, string> items)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            new XDocument(new XElement("Config", items.Select(i => new XElement("Item", new XAttribute("key", i.Key), i.Value)))).Save(path);
        }

        public int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
        public string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
        public float GetFloat(string key, float defaultValue = 0f) { return Get(key, defaultValue); }
        public double GetDouble(string key, double defaultValue = 0d) { return Get(key, defaultValue); }
        public bool GetBoolean(string key, bool defaultValue = false) { return Get(key, defaultValue); }

        public T Get<T>(string key, T defaultValue)
        {
            if (!values.TryGetValue(key, out var text)) return defaultValue;
            var type = typeof(T);
            if (type == typeof(string)) return (T)(object)text;
            // Parsed with the invariant culture, so "1.5" reads as 1.5 on any system; text that
            // does not parse throws instead of returning defaultValue.
            if (type.IsPrimitive || type == typeof(decimal)) return (T)Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            if (type.IsEnum) return (T)Enum.Parse(type, text);
            object value = null;
            SerializableHelper.BinaryDeserialize(ref value, text);
            return value is T t ? t : defaultValue;
        }

        public void Set<T>(string key, T value)
        {
            object v = value;
            // A null value stays null in memory, but Write gives that Item no text, so after a
            // save and reload it reads back as an empty string.
            values[key] = v == null ? null
                : v is string || v.GetType().IsPrimitive || v is decimal || v is Enum ? Convert.ToString(v, CultureInfo.InvariantCulture)
                : SerializableHelper.BinarySerialize(v);
        }

        public void Save() { Write(values); }

        /// <summary>
        /// Writes this key's setting; the file keeps the other keys as they were written.
        /// </summary>
        public void Save(string key)
        {
            // Because the file is read again, unsaved changes to other keys stay only in memory; a
            // key removed with Clear(key) is removed from the file too.
            var stored = Read();
            if (values.TryGetValue(key, out var text)) stored[key] = text; else stored.Remove(key);
            Write(stored);
        }

        public void Clear() { values.Clear(); }
        public void Clear(string key) { values.Remove(key); }
    }
}
