/*
 * Loads and renders pictures for the program. Raster files are decoded into bitmaps. SVG files are
 * parsed into documents that can be recoloured layer by layer, given centred text, and drawn into
 * a bitmap of any size and rotation. GetPic resolves names under the Resource folder beside the
 * program, and GetPicByAbsPath picks the SVG or raster route by file extension. GetSvgDocument
 * prepares each document it parses so that Draw can scale its view box to the target size. Icons
 * come from HMIService.Resource.
 */
using Hmi.BaseTool.Images;
using Svg;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Collections;
using HmiConfig = Hmi.BaseTool.Config.IBaseConfig;
using System.Drawing.Imaging;

using System.Windows.Forms;

namespace Hmi.BaseTool.Res
{
    public class ResourceService : IResourceService, ISvgTool
    {
        /// <summary>
        /// Absolute Resource folder, fixed when the service is constructed.
        /// </summary>
        private readonly string resPath;

        private Hashtable htIcons;

        private Dictionary<string, List<Bitmap>> picReses;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool InitialResources()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetIcon(string iconPath, int width, int height)
        {
            // The program's picture store loads it, or gives a blank of that size; the caller gets
            // its own copy, which it may dispose (the video player does after each draw).
            return new Bitmap(HMIService.Resource.GetIcon(iconPath, width, height));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetPic(string relativePath, int width, int height)
        {
            // The gallery's pictures lie under Resource\Pic beside the program.
            return GetPicByAbsPath(System.IO.Path.Combine(resPath, "Pic", relativePath), width, height);
        }

        /// <summary>
        /// Backslashes become forward slashes, which Windows file APIs also accept. A missing file
        /// gives null rather than an exception. An .svg extension is parsed and drawn at
        /// width×height, and aspectratio only matters on this route. Anything else is decoded as a
        /// raster image, scaled only when both sizes are above 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetPicByAbsPath(string absPath, int width, int height, bool aspectratio = false)
        {
            absPath = absPath.Replace('\\', '/');
            if (!System.IO.File.Exists(absPath)) return null;
            byte[] bytes = System.IO.File.ReadAllBytes(absPath);
            if (PicExtensionCompareExtend.ExtEqual(System.IO.Path.GetExtension(absPath), ".svg"))
                return Draw(GetSvgDocument(bytes, aspectratio), width, height);
            return GetPicByBmpBytes(bytes, width, height);
        }

        /// <summary>
        /// SVG bytes are always stretched to width×height, since GetSvgDocument is called here
        /// without aspectratio.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetPicBySvgBytes(byte[] bytes, int width, int height)
        {
            return Draw(GetSvgDocument(bytes), width, height);
        }

        /// <summary>
        /// An image read from a stream needs that stream kept open for its lifetime in GDI+.
        /// Copying it into a new Bitmap ends that tie, so the stream and the decoded image can be
        /// disposed before the copy is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetPicByBmpBytes(byte[] bytes, int width = 0, int height = 0)
        {
            // A size of 0 keeps the picture's own size.
            using (var stream = new System.IO.MemoryStream(bytes))
            using (var image = Image.FromStream(stream))
                return width > 0 && height > 0 ? new Bitmap(image, width, height) : new Bitmap(image);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SvgDocument GetSvgDocument(string path, bool aspectratio = false)
        {
            // A relative path is taken from the program's folder.
            path = System.IO.Path.Combine(HMIEnv.Ins.AppRootDir, path.Replace('\\', '/'));
            // Path.Combine returns the second part unchanged when it is rooted, so an absolute
            // path is used as given. A missing file gives null, which Draw and GetLayers treat as
            // nothing to do.
            return System.IO.File.Exists(path) ? GetSvgDocument(System.IO.File.ReadAllBytes(path), aspectratio) : null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SvgDocument GetSvgDocument(byte[] bytes, bool aspectratio = false)
        {
            SvgDocument doc;
            // Open builds the whole element tree from the stream, so the stream is closed once it
            // returns.
            using (var stream = new System.IO.MemoryStream(bytes))
                doc = SvgDocument.Open<SvgDocument>(stream);
            // Draw scales the view box to the bitmap: stretched, or kept in proportion with aspectratio.
            if (doc.ViewBox.Width <= 0 || doc.ViewBox.Height <= 0)
                doc.ViewBox = new SvgViewBox(0, 0, doc.Width.Value, doc.Height.Value);
            // With none, x and y scale independently: a 0 0 24 12 view box drawn at 48×48 is
            // scaled by 2 across and 4 down. With aspectratio, the SVG default of uniform, centred
            // scaling is kept. A file with no view box gets one from its width and height, so
            // width 24 and height 12 become 0 0 24 12.
            if (!aspectratio)
                doc.AspectRatio = new SvgAspectRatio(SvgPreserveAspectRatio.none);
            return doc;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FillLayerWithSingle(ref SvgDocument doc, string layerName, Color fillColor)
        {
            // The document's elements are changed in place; doc itself is never replaced.
            FillLayer(doc, layerName, new SvgColourServer(fillColor));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FillLayerWithGradient(ref SvgDocument doc, string layerName, int dir, Color start, Color end)
        {
            // One new gradient server is made per call and shared by every painted shape in the
            // layer.
            FillLayer(doc, layerName, GetGradientServer(dir, start, end));
        }

        /// <summary>
        /// A layer is the element with that id (mostly a group): each of its shapes that is filled or
        /// stroked gets the paint in place of its own.
        /// </summary>
        private static void FillLayer(SvgDocument doc, string layerName, SvgPaintServer paint)
        {
            // A null document, or an id that matches nothing, leaves the picture unchanged.
            var layer = doc?.GetElementById(layerName);
            if (layer == null) return;
            foreach (var element in Descendants(layer))
            {
                // Shapes with fill="none" stay hollow. The layer element itself is included, so a
                // group's own fill is replaced as well.
                if (element.Fill != SvgPaintServer.None) element.Fill = paint;
                // Only shapes that already have a visible stroke get the paint, so none gains an
                // outline it did not have.
                if (element.Stroke != null && element.Stroke != SvgPaintServer.None) element.Stroke = paint;
            }
        }

        /// <summary>
        /// Walks the tree depth first, yielding each element before its children. Used by both
        /// FillLayer and GetLayers; the recursion goes as deep as the nesting.
        /// </summary>
        private static IEnumerable<SvgElement> Descendants(SvgElement element)
        {
            yield return element;
            foreach (var child in element.Children)
                foreach (var descendant in Descendants(child))
                    yield return descendant;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddGrid(ref SvgDocument doc, Color color)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddText(ref SvgDocument doc, string text, string name, float size, Color color)
        {
            // The text is centred in the picture, in the named font.
            var box = doc.ViewBox;
            var svgText = new SvgText(text)
            {
                FontFamily = name,
                FontSize = size,
                Fill = new SvgColourServer(color),
                TextAnchor = SvgTextAnchor.Middle,
            };
            svgText.X.Add(box.MinX + box.Width / 2);
            // Puts the baseline about 0.7 of the font size below the centre, roughly the height of
            // capitals, so the letters sit in the middle. A 0 0 100 50 view box with size 20
            // places the text at x 50, y (50 + 14) / 2 = 32.
            svgText.Y.Add(box.MinY + (box.Height + size * 0.7f) / 2);
            // Added as the last child, so it is painted over everything else in the document.
            doc.Children.Add(svgText);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap Draw(SvgDocument doc, int width, int height)
        {
            // The same as drawing with an angle of 0.
            return Draw(doc, width, height, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap Draw(SvgDocument doc, int width, int height, int angle)
        {
            // The view box fills width×height, turned by angle degrees (clockwise) about its centre.
            if (doc == null) return null;
            // This sets the document's own size, so the document keeps these values after the
            // call.
            doc.Width = width;
            doc.Height = height;
            // The caller owns the returned bitmap. Areas the picture does not cover stay
            // transparent. A width or height of 0 makes the Bitmap constructor throw.
            var bitmap = new Bitmap(width, height);
            using (var g = Graphics.FromImage(bitmap))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                // The origin moves to the centre, the drawing turns, and the origin moves back, so
                // the turn is about the centre. At 90° on a 100×50 bitmap, the picture becomes 50
                // wide and 100 tall, and whatever falls outside is cut off.
                g.TranslateTransform(width / 2f, height / 2f);
                g.RotateTransform(angle);
                g.TranslateTransform(-width / 2f, -height / 2f);
                doc.Draw(g, new SizeF(width, height));
            }
            return bitmap;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap Draw(SvgDocument doc, int width, int height, bool isMatrix, int matrix)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private SvgGradientServer GetGradientServer(int dir, Color start, Color end)
        {
            // dir as GradientStyle: 0 left to right, 1 top to bottom, 2 top left to bottom right,
            // 3 bottom left to top right, 4 from the centre out.
            SvgGradientServer server;
            // Any dir other than 1 to 4 gets the settings of 0. For example, 7 runs from (0%, 0%)
            // to (100%, 0%), and 3 runs from (0%, 100%) to (100%, 0%).
            if (dir == 4)
                server = new SvgRadialGradientServer();
            else
                server = new SvgLinearGradientServer
                {
                    X1 = new SvgUnit(SvgUnitType.Percentage, 0),
                    Y1 = new SvgUnit(SvgUnitType.Percentage, dir == 3 ? 100 : 0),
                    X2 = new SvgUnit(SvgUnitType.Percentage, dir == 1 ? 0 : 100),
                    Y2 = new SvgUnit(SvgUnitType.Percentage, dir == 1 || dir == 2 ? 100 : 0),
                };
            // Two stops, start at 0% and end at 100%, so the colours blend evenly across the whole
            // shape.
            server.Children.Add(new SvgGradientStop { Offset = new SvgUnit(SvgUnitType.Percentage, 0), StopColor = new SvgColourServer(start) });
            server.Children.Add(new SvgGradientStop { Offset = new SvgUnit(SvgUnitType.Percentage, 100), StopColor = new SvgColourServer(end) });
            return server;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Bitmap GetThumbnailImage(string imgPath, int width = -1, int height = -1)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadIcons(string iconPath)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadPic(string picPath, string parent)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetBmpBySvgPath(string path, int width, int height, bool aspectratio = false)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetBmpBySvgData(byte[] bytes, int width, int height, bool aspectratio = false)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetLayers(string path, ref List<string> layerNames, ref List<Color[]> layerColors)
        {
            // The layers are the top elements with an id; their colours are those their shapes are
            // filled or stroked with (black, the default fill, when none is given). Only SVG has layers.
            if (!PicExtensionCompareExtend.ExtEqual(System.IO.Path.GetExtension(path), ".svg")) return;
            var doc = GetSvgDocument(path);
            if (doc == null) return;
            // Only direct children of the root count as layers. Ids deeper down are searched for
            // colours but are not listed.
            foreach (var layer in doc.Children)
            {
                if (string.IsNullOrEmpty(layer.ID)) continue;
                var colors = new List<Color>();
                foreach (var element in Descendants(layer))
                    foreach (var paint in new[] { element.Fill, element.Stroke })
                        if (paint is SvgColourServer colour && colour != SvgPaintServer.None && !colors.Contains(colour.Colour))
                            colors.Add(colour.Colour);
                // Results are appended to the lists passed in, so items already there stay. Names
                // and colours stay aligned by index.
                layerNames.Add(layer.ID);
                layerColors.Add(colors.Count > 0 ? colors.ToArray() : new[] { Color.Black });
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResourceService()
        {
            // HMIEnv.Ins must already know the program folder when this service is constructed.
            resPath = System.IO.Path.Combine(HMIEnv.Ins.AppRootDir, "Resource");
        }
    }

}
