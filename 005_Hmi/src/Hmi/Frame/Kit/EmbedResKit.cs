using System.IO;
using System.Linq;

namespace Hmi.Frame.Kit
{
    /// <summary>
    /// Reads files embedded in the program.
    /// </summary>
    public class EmbedResKit
    {
        public static EmbedResKit Ins { get; } = new EmbedResKit();

        /// <summary>
        /// The text of the embedded file at path (folders joined by '/'), or null when the program
        /// holds no such file.
        /// </summary>
        public string GetXml(string path)
        {
            var assembly = typeof(EmbedResKit).Assembly;
            var suffix = "." + path.Replace('/', '.').Replace('\\', '.');
            var name = assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith(suffix));
            if (name == null) return null;
            using (var reader = new StreamReader(assembly.GetManifestResourceStream(name)))
                return reader.ReadToEnd();
        }
    }
}
