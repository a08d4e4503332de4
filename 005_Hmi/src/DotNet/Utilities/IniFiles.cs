/*
 * Reads the file's lines once, at construction, and scans them on each call, so later edits to the
 * file are not seen.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Text;

namespace DotNet.Utilities
{
    /// <summary>
    /// 读取 ini 文件的节与键值；文件不存在时没有任何节
    /// </summary>
    public class IniFiles : IDisposable
    {
        private readonly string[] lines;

        public IniFiles(string fileName)
        {
            // Backslashes become the platform separator so Windows-style paths also open
            // elsewhere.
            fileName = fileName.Replace('\\', Path.DirectorySeparatorChar);
            lines = File.Exists(fileName) ? File.ReadAllLines(fileName, Encoding.UTF8) : new string[0];
        }

        private static string SectionName(string line)
        {
            var t = line.Trim();
            // For example, "  [ Net ] " gives "Net"; any other line gives null.
            return t.StartsWith("[") && t.EndsWith("]") ? t.Substring(1, t.Length - 2).Trim() : null;
        }

        public void ReadSections(StringCollection sections)
        {
            foreach (var line in lines)
            {
                var name = SectionName(line);
                if (name != null && !sections.Contains(name))
                {
                    sections.Add(name);
                }
            }
        }

        public void ReadSectionValues(string section, ref NameValueCollection values)
        {
            bool inSection = false;
            foreach (var line in lines)
            {
                var name = SectionName(line);
                if (name != null)
                {
                    // The section match ignores case, and a repeated header resumes adding; lines
                    // before any header are skipped.
                    inSection = string.Equals(name, section, StringComparison.OrdinalIgnoreCase);
                    continue;
                }
                var t = line.Trim();
                int eq = t.IndexOf('=');
                // eq > 0 drops lines with no key, such as "=5"; lines starting with ';' are
                // comments.
                if (inSection && eq > 0 && !t.StartsWith(";"))
                {
                    // Only the first '=' splits the line: "a = b=c" gives key "a" and value "b=c".
                    values.Add(t.Substring(0, eq).Trim(), t.Substring(eq + 1).Trim());
                }
            }
        }

        public void Dispose()
        {
        }
    }
}
