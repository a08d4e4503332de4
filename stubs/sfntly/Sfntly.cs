// Stand-in for the sfntly font library (an IKVM-compiled Java library: java.io, java.util,
// java.lang and com.google.typography.font.*), with the members SfntlyFontHelper calls.
// A font subsetter is a font engine of its own, so this plain stand-in keeps every glyph and table:
// the "subset" font it writes is a copy of the source font, which the panel can still use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace java.lang
{
    public sealed class Integer
    {
        readonly int value;
        Integer(int v) { value = v; }
        public static Integer valueOf(int v) => new Integer(v);
        public int intValue() => value;
        public override bool Equals(object o) => o is Integer i && i.value == value;
        public override int GetHashCode() => value;
    }
}

namespace java.util
{
    public interface Collection : IEnumerable { bool add(object o); int size(); }
    public interface List : Collection { }
    public interface Set : Collection { }

    public class ArrayList : List
    {
        readonly System.Collections.Generic.List<object> items = new System.Collections.Generic.List<object>();
        public bool add(object o) { items.Add(o); return true; }
        public int size() => items.Count;
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public class HashSet : Set
    {
        readonly HashSet<object> items = new HashSet<object>();
        public bool add(object o) => items.Add(o);
        public int size() => items.Count;
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}

namespace java.io
{
    public class File
    {
        internal readonly string Path;
        public File(string path) { Path = path; }
        public long length() => System.IO.File.Exists(Path) ? new FileInfo(Path).Length : 0;
    }

    public class InputStream
    {
        protected Stream stream;
        public int read(byte[] b)
        {
            int got = 0, k;
            while (got < b.Length && (k = stream.Read(b, got, b.Length - got)) > 0) got += k;
            return got == 0 && b.Length > 0 ? -1 : got;
        }
        public void close() => stream.Dispose();
    }

    public class FileInputStream : InputStream
    {
        public FileInputStream(File f) { stream = System.IO.File.OpenRead(f.Path); }
    }

    public class OutputStream
    {
        protected Stream stream;
        public void write(byte[] b, int off, int len) => stream.Write(b, off, len);
        public void close() => stream.Dispose();
    }

    public class FileOutputStream : OutputStream
    {
        public FileOutputStream(File f) { stream = System.IO.File.Create(f.Path); }
    }
}

namespace com.google.typography.font.sfntly
{
    public class Font
    {
        internal readonly byte[] Data;
        internal Font(byte[] data) { Data = data; }

        public class Builder
        {
            readonly Font font;
            internal Builder(Font f) { font = f; }
            public Font build() => font;
        }
    }

    public class FontFactory
    {
        public static FontFactory getInstance() => new FontFactory();

        /// <summary>One font per file; a TrueType collection ("ttcf") is kept whole as its first font.</summary>
        public Font[] loadFonts(byte[] data) => new[] { new Font(data) };

        public void serializeFont(Font font, java.io.OutputStream os)
        {
            os.write(font.Data, 0, font.Data.Length);
            // Closes the stream after writing; sfntly's serializeFont only writes and leaves
            // closing to the caller.
            os.close();
        }
    }

    public static class Tag
    {
        public static int intValue(byte[] tag) => (tag[0] << 24) | (tag[1] << 16) | (tag[2] << 8) | tag[3];
        static int T(string s) => intValue(System.Text.Encoding.ASCII.GetBytes(s));
        public static readonly int GDEF = T("GDEF"), GPOS = T("GPOS"), GSUB = T("GSUB"), kern = T("kern"), hdmx = T("hdmx"),
            vmtx = T("vmtx"), VDMX = T("VDMX"), LTSH = T("LTSH"), DSIG = T("DSIG"), EBDT = T("EBDT"), EBLC = T("EBLC"),
            fpgm = T("fpgm"), prep = T("prep"), cvt = T("cvt ");
    }
}

namespace com.google.typography.font.sfntly.data
{
    public class ReadableFontData
    {
        internal byte[] Data;
        public int copyTo(java.io.OutputStream os) { os.write(Data, 0, Data.Length); return Data.Length; }
    }
    public class WritableFontData : ReadableFontData { }
}

namespace com.google.typography.font.sfntly.table.core
{
    public class CMapTable
    {
        public class CMapId
        {
            public readonly int PlatformId, EncodingId;
            CMapId(int p, int e) { PlatformId = p; EncodingId = e; }
            public static readonly CMapId WINDOWS_BMP = new CMapId(3, 1);
        }
    }
}

namespace com.google.typography.font.tools.subsetter
{
    using com.google.typography.font.sfntly;

    public class Subsetter
    {
        protected readonly Font font;
        protected Subsetter(Font font, FontFactory factory) { this.font = font; }
        public void setCMaps(java.util.List cmaps, int number) { }
        public void setGlyphs(java.util.List glyphs) { }
        public void setRemoveTables(java.util.Set tables) { }
        /// <summary>The stand-in keeps the whole font (see the file's head).</summary>
        public Font.Builder subset() => new Font.Builder(font);
    }

    /// <summary>
    /// Renumbers nothing, so glyph ids stay as in the source font; sfntly's RenumberingSubsetter
    /// packs the kept glyphs into new, consecutive ids.
    /// </summary>
    public class RenumberingSubsetter : Subsetter
    {
        public RenumberingSubsetter(Font font, FontFactory factory) : base(font, factory) { }
    }

    /// <summary>
    /// Strips nothing; sfntly's HintStripper also removes the hinting instructions inside each
    /// glyph, which stay here.
    /// </summary>
    public class HintStripper : Subsetter
    {
        public HintStripper(Font font, FontFactory factory) : base(font, factory) { }
    }

    public static class GlyphCoverage
    {
        /// <summary>The characters of the text, one entry each (the stand-in maps no glyph ids).</summary>
        public static java.util.List getGlyphCoverage(Font font, string text)
        {
            var list = new java.util.ArrayList();
            foreach (var ch in new HashSet<char>(text)) list.add(java.lang.Integer.valueOf(ch));
            return list;
        }
    }
}

namespace com.google.typography.font.tools.sfnttool { internal static class Namespace { } }

namespace com.google.typography.font.tools.conversion.eot
{
    public class EOTWriter
    {
        public EOTWriter(bool compressed) { }
        public sfntly.data.WritableFontData convert(sfntly.Font font) => throw new NotSupportedException("EOT output is not in the sfntly stand-in");
    }
}

namespace com.google.typography.font.tools.conversion.woff
{
    public class WoffWriter
    {
        public sfntly.data.WritableFontData convert(sfntly.Font font) => throw new NotSupportedException("WOFF output is not in the sfntly stand-in");
    }
}
