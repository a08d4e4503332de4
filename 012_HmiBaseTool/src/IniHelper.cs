using System;
using System.IO;

namespace Hmi.BaseTool
{
    /// <summary>
    /// Reads values of an INI file by section and key.
    /// </summary>
    public class IniHelper
    {
        private readonly string path;

        public IniHelper(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// The value of key in [section], or null when the file, section or key is missing.
        /// </summary>
        public string Get(string section, string key)
        {
            if (!File.Exists(path)) return null;
            string current = null;
            foreach (var raw in File.ReadAllLines(path))
            {
                var line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    current = line.Substring(1, line.Length - 2).Trim();
                else if (string.Equals(current, section, StringComparison.OrdinalIgnoreCase))
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                        return line.Substring(eq + 1).Trim();
                }
            }
            return null;
        }
    }
}
