// Stand-in for the native renderer HMI/LDLL/HmiRenderLib.dll (the panel's own control renderer,
// not rebuilt here). It lets the editor run: each control is drawn as a framed box with its type
// name, turned by the RotateAngle of its JSON; text is drawn and measured with System.Drawing,
// images are decoded with System.Drawing; fixed bar-code content is checked against the chosen
// code (characters, length, check digit).
// The project's declarations of the native entry points hand on to these members.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace HmiRenderLib
{
    public static class RenderLib
    {
        static object resFuncs;
        static short status, lang;
        static readonly Dictionary<IntPtr, float> zooms = new Dictionary<IntPtr, float>();

        /// <summary>The control model the renderer keeps between calls: its type, last JSON and its angle.</summary>
        class ControlModel
        {
            public string Name, Json;
            public float Angle;
            public void SetJson(string json) { Json = json; Angle = (float?)JObject.Parse(json)["RotateAngle"] ?? 0; }
        }

        public static void InitResourceAPI(object funcs) => resFuncs = funcs;

        public static void SetStatusLang(short s, short l) { status = s; lang = l; }

        public static IntPtr NewImage(byte[] data, int size)
        {
            using (var ms = new MemoryStream(data, 0, size))
                return GCHandle.ToIntPtr(GCHandle.Alloc(new Bitmap(ms)));
        }

        public static IntPtr NewMemoryWithSet(int size)
        {
            var p = Marshal.AllocHGlobal(size);
            for (int i = 0; i < size; i++) Marshal.WriteByte(p, i, 0);
            return p;
        }

        public static IntPtr ControlModelInit(string name, byte[] json)
        {
            var model = new ControlModel { Name = name };
            model.SetJson(Text(json));
            return GCHandle.ToIntPtr(GCHandle.Alloc(model));
        }

        public static int ReleaseControl(IntPtr ctrl)
        {
            if (ctrl != IntPtr.Zero) GCHandle.FromIntPtr(ctrl).Free();
            return 0;
        }

        public static void InitRender(IntPtr hdc, int w, int h) { }
        public static int BeginRender(IntPtr hdc, float zoom) { zooms[hdc] = zoom; return 0; }
        public static int EndRender(IntPtr hdc) { zooms.Remove(hdc); return 0; }
        public static int BeginRenderEx(IntPtr hdc, float zoom) => BeginRender(hdc, zoom);
        public static int EndRenderEx(IntPtr hdc) => EndRender(hdc);
        public static int SetClip(IntPtr hdc, int x, int y, int w, int h) => 0;

        public static int ControlRenderBG(IntPtr hdc, IntPtr hbmp, int x, int y, int w, int h)
        {
            if (hbmp == IntPtr.Zero) return -1;
            using (var g = Graphics.FromHdc(hdc))
                g.DrawImage((Image)GCHandle.FromIntPtr(hbmp).Target, x, y, w, h);
            return 0;
        }

        public static int ControlRender(IntPtr hdc, float zoom, string name, byte[] json)
        {
            var ctrl = ControlModelInit(name, json);
            ControlRenderEx(hdc, ctrl, zoom, 0, 0, 0, 0, name, json);
            ReleaseControl(ctrl);
            return 0;
        }

        /// <summary>Draws the control in its box; json, when given, replaces the kept model's.</summary>
        public static IntPtr ControlRenderEx(IntPtr hdc, IntPtr ctrl, float zoom, int x, int y, int w, int h, string name, byte[] json)
        {
            if (ctrl == IntPtr.Zero) ctrl = ControlModelInit(name, json);
            var model = (ControlModel)GCHandle.FromIntPtr(ctrl).Target;
            if (json != null && json.Length > 1) model.SetJson(Text(json));
            using (var g = Graphics.FromHdc(hdc))
            {
                g.ScaleTransform(zoom, zoom);
                // turned about the box's centre as the controls turn their own previews: by 360 - RotateAngle
                g.TranslateTransform(x + w / 2f, y + h / 2f);
                g.RotateTransform(360 - model.Angle);
                g.TranslateTransform(-x - w / 2f, -y - h / 2f);
                var rect = new Rectangle(x, y, Math.Max(w - 1, 1), Math.Max(h - 1, 1));
                using (var fill = new SolidBrush(Color.FromArgb(240, 240, 240)))
                    g.FillRectangle(fill, rect);
                g.DrawRectangle(Pens.DimGray, rect);
                using (var font = new Font(FontFamily.GenericSansSerif, 8f))
                    g.DrawString(model.Name, font, Brushes.Black, rect);
            }
            return ctrl;
        }

        public static int DrawString(IntPtr hdc, string text, string fontname, int fontsize, int color, int x, int y, int w, int h)
        {
            if (string.IsNullOrEmpty(text)) return 0;
            using (var g = Graphics.FromHdc(hdc))
            using (var font = new Font(fontname, fontsize, GraphicsUnit.Pixel))
            using (var brush = new SolidBrush(Color.FromArgb(color)))
            {
                if (zooms.TryGetValue(hdc, out var zoom)) g.ScaleTransform(zoom, zoom);
                g.DrawString(text, font, brush, new RectangleF(x, y, w, h));
            }
            return 0;
        }

        public static double GetStringWidth(IntPtr hdc, byte[] font, int size, byte[] txt)
        {
            using (var g = Graphics.FromHdc(hdc))
            using (var f = new Font(Text(font), size, GraphicsUnit.Pixel))
                return g.MeasureString(Text(txt), f, PointF.Empty, StringFormat.GenericTypographic).Width;
        }

        public static int GetStringHeight(IntPtr hdc, byte[] font, int size)
        {
            using (var f = new Font(Text(font), size, GraphicsUnit.Pixel))
                return (int)Math.Ceiling(f.GetHeight());
        }

        /// <summary>Writes the renderer's version into ver (UTF-8, zero-ended) and returns it.</summary>
        public static string GetHmiVersion(byte[] ver)
        {
            const string version = "stand-in 1.0";
            var b = Encoding.UTF8.GetBytes(version);
            Array.Copy(b, ver, Math.Min(b.Length, ver.Length - 1));
            return version;
        }

        /// <summary>
        /// The codes by type number (one-dimensional, then two-dimensional): the content each can
        /// carry, its length range and step, and whether its last digit is the EAN13 check digit.
        /// </summary>
        static readonly (string content, int min, int max, int step, bool check)[] oneDimCodes =
        {
            (@"[\x00-\x7F]*", 1, 80, 1, false),          // Code128: all of ASCII
            (@"[0-9A-Za-z \-.$/+%]*", 1, 80, 1, false),   // Code39 (* is its start and stop)
            ("[0-9]*", 13, 13, 1, true),                 // EAN13
        }, twoDimCodes =
        {
            (".*", 1, 2953, 1, false),                   // QRCode: up to 2953 bytes (UTF-8)
            (@"[\x00-\x7F]*", 1, 1850, 1, false),        // PDF417
            (@"[\x00-\x7F]*", 1, 2335, 1, false),        // DataMatrix
        };

        /// <summary>
        /// Whether value (size characters) can be drawn as the code of type number type: 0 yes, 5 a
        /// wrong length, 6 a character the code cannot carry or a wrong check digit, 7 no such type.
        /// </summary>
        public static int VerifyBarCodeParam(int type, bool twoDimen, string value, int size)
        {
            var codes = twoDimen ? twoDimCodes : oneDimCodes;
            if (type < 0 || type >= codes.Length) return 7;
            var (content, min, max, step, check) = codes[type];
            value = value ?? string.Empty;
            int length = twoDimen && type == 0 ? Encoding.UTF8.GetByteCount(value) : size;
            if (length < min || length > max || length % step != 0) return 5;
            if (!Regex.IsMatch(value, @"\A" + content + @"\z", RegexOptions.Singleline)) return 6;
            if (!check) return 0;
            int sum = 0;
            for (int i = value.Length - 2, w = 3; i >= 0; i--, w = 4 - w) sum += (value[i] - '0') * w;
            return (10 - sum % 10) % 10 == value[value.Length - 1] - '0' ? 0 : 6;
        }

        static string Text(byte[] bytes) => bytes == null ? null : Encoding.UTF8.GetString(bytes).TrimEnd('\0');
    }
}
