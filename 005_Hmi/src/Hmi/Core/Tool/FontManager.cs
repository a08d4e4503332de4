using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.Core.Tool
{
    /// <summary>
    /// The fonts of this machine, read once from its font folders.
    /// </summary>
    public static class FontManager
    {
        private static Dictionary<string, string[]> sysFonts;
        private static int maxWidth;

        /// <summary>
        /// Family name → [regular font file, bold font file, display name]; a slot is null when the
        /// family has no such file.
        /// </summary>
        public static Dictionary<string, string[]> SysFonts
        {
            get
            {
                if (sysFonts == null) Load();
                return sysFonts;
            }
        }

        /// <summary>
        /// Pixel width of the widest family name, for drop-down lists of the fonts.
        /// </summary>
        public static int MaxWidth
        {
            get
            {
                if (sysFonts == null) Load();
                return maxWidth;
            }
        }

        private static void Load()
        {
            var fonts = new Dictionary<string, string[]>();
            var dirs = new[] { Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "/usr/share/fonts", "/usr/local/share/fonts" };
            foreach (var dir in dirs.Where(d => !string.IsNullOrEmpty(d) && Directory.Exists(d)))
            {
                foreach (var file in Directory.GetFiles(dir, "*.*", SearchOption.AllDirectories)
                    .Where(f => f.EndsWith(".ttf", StringComparison.OrdinalIgnoreCase) || f.EndsWith(".ttc", StringComparison.OrdinalIgnoreCase) || f.EndsWith(".otf", StringComparison.OrdinalIgnoreCase)))
                {
                    string family;
                    try
                    {
                        using (var collection = new PrivateFontCollection())
                        {
                            collection.AddFontFile(file);
                            family = collection.Families.FirstOrDefault()?.Name;
                        }
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                    if (string.IsNullOrEmpty(family)) continue;
                    if (!fonts.TryGetValue(family, out var entry))
                        fonts[family] = entry = new string[] { null, null, family };
                    int slot = Path.GetFileNameWithoutExtension(file).IndexOf("bold", StringComparison.OrdinalIgnoreCase) >= 0 ? 1 : 0;
                    if (entry[slot] == null) entry[slot] = file;
                }
            }
            using (var font = new Font(FontFamily.GenericSansSerif, 9f))
                maxWidth = fonts.Keys.Select(k => TextRenderer.MeasureText(k, font).Width).DefaultIfEmpty(100).Max() + 20;
            sysFonts = fonts;
        }
    
        /// <summary>
        /// The family of this machine whose display name is name; name itself where none is.
        /// </summary>
        public static string GetFontName(string name)
        {
            return SysFonts.FirstOrDefault(f => f.Value[2] == name).Key ?? name;
        }

        /// <summary>
        /// Whether a font that goes to the panel is cut down to the characters the project uses
        /// (else it is copied whole); every font is.
        /// </summary>
        public static bool IsCropped(string fontName)
        {
            return true;
        }

        /// <summary>
        /// The name a font is shown under: the display name of an installed family, else the name as given.
        /// </summary>
        public static string Replace(string fontName)
        {
            return fontName != null && SysFonts.TryGetValue(fontName, out var entry) ? entry[2] : fontName;
        }
}
}
