// Stand-in for the WPF font classes of PresentationCore (System.Windows.Media: Fonts,
// FontFamily, Typeface, GlyphTypeface), which Mono does not have, with the members FontHelper
// calls: the characters a font file maps, read from its cmap table (formats 4 and 12; a
// TrueType collection gives one family per font), and the families of this machine's font folders
// with their names by language (name table), for StringStylePanel. XmlLanguage stands in for
// System.Windows.Markup's.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Markup;

namespace System.Windows.Media
{
    public static class Fonts
    {
        /// <summary>The families of the font files in this machine's font folders.</summary>
        public static ICollection<FontFamily> SystemFontFamilies
        {
            get
            {
                var dirs = new[] { Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "/usr/share/fonts", "/usr/local/share/fonts" };
                // Gives one FontFamily per font file, or per face of a collection, so a family
                // split over Regular and Bold files appears more than once; WPF groups faces into
                // one FontFamily per family name.
                return dirs.Where(d => !string.IsNullOrEmpty(d) && Directory.Exists(d))
                    .SelectMany(d => Directory.GetFiles(d, "*.*", SearchOption.AllDirectories))
                    .Where(f => new[] { ".ttf", ".ttc", ".otf" }.Contains(Path.GetExtension(f).ToLowerInvariant()))
                    .SelectMany(GetFontFamilies).ToList();
            }
        }

        /// <summary>
        /// Takes the path of a single font file; WPF's GetFontFamilies also accepts a folder or URI
        /// and returns every family found there.
        /// </summary>
        public static ICollection<FontFamily> GetFontFamilies(string location)
        {
            var families = new List<FontFamily>();
            byte[] data;
            try { data = File.ReadAllBytes(location); }
            catch (IOException) { return families; }
            if (data.Length >= 12 && data[0] == 't' && data[1] == 't' && data[2] == 'c' && data[3] == 'f')
            {
                int count = (int)GlyphTypeface.U32(data, 8);
                for (int i = 0; i < count && 12 + i * 4 + 4 <= data.Length; i++)
                    families.Add(new FontFamily(data, (int)GlyphTypeface.U32(data, 12 + i * 4)));
            }
            else
            {
                families.Add(new FontFamily(data, 0));
            }
            return families;
        }
    }

    public class FontFamily
    {
        private readonly byte[] data;
        private readonly int offset;

        internal FontFamily(byte[] data, int offset)
        {
            this.data = data;
            this.offset = offset;
        }

        /// <summary>The font's family names (name ID 1, Windows platform) by language.</summary>
        public IDictionary<XmlLanguage, string> FamilyNames
        {
            get
            {
                var names = new Dictionary<XmlLanguage, string>();
                int table = GlyphTypeface.FindTable(data, offset, "name");
                if (table < 0) return names;
                int strings = table + GlyphTypeface.U16(data, table + 4);
                for (int i = 0, n = GlyphTypeface.U16(data, table + 2); i < n; i++)
                {
                    int rec = table + 6 + i * 12;
                    if (GlyphTypeface.U16(data, rec) != 3 || GlyphTypeface.U16(data, rec + 6) != 1) continue;
                    try
                    {
                        var language = XmlLanguage.GetLanguage(new CultureInfo(GlyphTypeface.U16(data, rec + 4)).Name);
                        names[language] = Encoding.BigEndianUnicode.GetString(data, strings + GlyphTypeface.U16(data, rec + 10), GlyphTypeface.U16(data, rec + 8));
                    }
                    catch (CultureNotFoundException) { }
                }
                return names;
            }
        }

        public ICollection<Typeface> GetTypefaces()
        {
            // Gives a single typeface for the one face this family holds; WPF's GetTypefaces lists
            // every face of the family, including simulated bold and oblique ones.
            return new List<Typeface> { new Typeface(data, offset) };
        }
    }

    public class Typeface
    {
        private readonly byte[] data;
        private readonly int offset;

        internal Typeface(byte[] data, int offset)
        {
            this.data = data;
            this.offset = offset;
        }

        /// <summary>False when the font has no cmap the stand-in reads.</summary>
        public bool TryGetGlyphTypeface(out GlyphTypeface glyphTypeface)
        {
            glyphTypeface = null;
            try
            {
                var map = GlyphTypeface.ReadCmap(data, offset);
                if (map == null) return false;
                glyphTypeface = new GlyphTypeface(map);
                return true;
            }
            catch (IndexOutOfRangeException)
            {
                return false;
            }
        }
    }

    public class GlyphTypeface
    {
        internal GlyphTypeface(IDictionary<int, ushort> map)
        {
            CharacterToGlyphMap = map;
        }

        /// <summary>Unicode code point to glyph index, for every character the font maps.</summary>
        public IDictionary<int, ushort> CharacterToGlyphMap { get; }

        internal static uint U32(byte[] d, int i) => (uint)(d[i] << 24 | d[i + 1] << 16 | d[i + 2] << 8 | d[i + 3]);
        internal static int U16(byte[] d, int i) => d[i] << 8 | d[i + 1];

        /// <summary>The offset of the table named tag in the font at font, or -1.</summary>
        internal static int FindTable(byte[] d, int font, string tag)
        {
            for (int i = 0, numTables = U16(d, font + 4); i < numTables; i++)
            {
                int rec = font + 12 + i * 16;
                if (Encoding.ASCII.GetString(d, rec, 4) == tag) return (int)U32(d, rec + 8);
            }
            return -1;
        }

        internal static IDictionary<int, ushort> ReadCmap(byte[] d, int font)
        {
            int cmap = FindTable(d, font, "cmap");
            if (cmap < 0) return null;
            int best = -1, bestRank = 0;
            for (int i = 0, n = U16(d, cmap + 2); i < n; i++)
            {
                int rec = cmap + 4 + i * 8, platform = U16(d, rec), encoding = U16(d, rec + 2);
                int sub = cmap + (int)U32(d, rec + 4), format = U16(d, sub);
                // Full Unicode (format 12) first, then the Unicode BMP table (format 4).
                int rank = format == 12 && (platform == 3 && encoding == 10 || platform == 0) ? 2
                         : format == 4 && (platform == 3 && encoding == 1 || platform == 0) ? 1 : 0;
                if (rank > bestRank) { bestRank = rank; best = sub; }
            }
            if (best < 0) return null;
            var map = new SortedDictionary<int, ushort>();
            if (bestRank == 2)
            {
                for (uint g = 0, groups = U32(d, best + 12); g < groups; g++)
                {
                    int grp = best + 16 + (int)g * 12;
                    uint start = U32(d, grp), end = U32(d, grp + 4), glyph = U32(d, grp + 8);
                    for (uint c = start; c <= end && c <= 0x10FFFF; c++) map[(int)c] = (ushort)(glyph + c - start);
                }
                return map;
            }
            int segX2 = U16(d, best + 6);
            int ends = best + 14, starts = ends + segX2 + 2, deltas = starts + segX2, ranges = deltas + segX2;
            for (int s = 0; s < segX2 / 2; s++)
            {
                int end = U16(d, ends + s * 2), start = U16(d, starts + s * 2);
                int delta = (short)U16(d, deltas + s * 2), rangeAt = ranges + s * 2, range = U16(d, rangeAt);
                for (int c = start; c <= end && c != 0xFFFF; c++)
                {
                    int glyph = range == 0 ? (c + delta) & 0xFFFF : U16(d, rangeAt + range + (c - start) * 2);
                    if (range != 0 && glyph != 0) glyph = (glyph + delta) & 0xFFFF;
                    if (glyph != 0) map[c] = (ushort)glyph;
                }
            }
            return map;
        }
    }
}

namespace System.Windows.Markup
{
    public class XmlLanguage
    {
        private XmlLanguage(string tag) { IetfLanguageTag = tag; }

        public string IetfLanguageTag { get; }

        public static XmlLanguage GetLanguage(string tag) => new XmlLanguage(tag);

        public CultureInfo GetSpecificCulture() => CultureInfo.CreateSpecificCulture(IetfLanguageTag);

        public override bool Equals(object obj) => obj is XmlLanguage other && other.IetfLanguageTag == IetfLanguageTag;

        public override int GetHashCode() => IetfLanguageTag.GetHashCode();
    }
}
