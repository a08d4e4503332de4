/*
 * Exercises the pieces the control kinds share, each test building its own input with no state
 * passed between them. A kind marked with ControlDefConfig has its static Config filled by
 * RegisterAll and handed to a callback under its name. A Default XML node is parsed into a
 * UnitDefCtrlConfig, and parsing a second node resets what the first one gave. A special bar
 * finder turns a mask's SVG polygon, with its transform applied, into a fill path.
 * AnimatedGifEncoder writes one GIF frame per bitmap.
 */
using Hmi.Units.Component;
using Hmi.Units.Component.Graphic;
using Hmi.Units.ControlStyle;
using Svg;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Xml;
using Xunit;

namespace Hmi.Tests
{
    /// <summary>
    /// The shared pieces of the control kinds (registration defaults, bar masks, GIF pictures).
    /// </summary>
    public class UnitsSharedTests
    {
        /// <summary>
        /// RegisterAll is expected to create a BaseDefCtrlConfig for this kind, store it in the
        /// static Config field, and pass the same object to the callback under the name
        /// "RegisteredKind".
        /// </summary>
        [ControlDefConfig("RegisteredKind", typeof(RegisteredKind), typeof(BaseDefCtrlConfig))]
        public class RegisteredKind
        {
            public static BaseDefCtrlConfig Config;
        }

        [Fact]
        public void KindsAreRegisteredWithTheirStaticConfig()
        {
            var registered = new System.Collections.Generic.Dictionary<string, BaseDefCtrlConfig>();
            // Dictionary.Add serves as the callback, so the same name registered twice would throw
            // here.
            ControlDefConfigAttribute.RegisterAll(typeof(UnitsSharedTests).Assembly, registered.Add);
            Assert.Same(RegisteredKind.Config, registered["RegisteredKind"]);
            Assert.NotNull(RegisteredKind.Config);
        }

        [Fact]
        public void DefaultNodeGivesPrefixSizeAndMaximum()
        {
            var doc = new XmlDocument();
            doc.LoadXml("<Default name='ValveControl' alias='Valve' cnname='阀门' prefix='V' width='80' height='30' maximum='4' supporttypes='Image'>" +
                "<Pic path='Resource\\Pic\\Valve\\off.svg'/><Pic path='Resource\\Pic\\Valve\\on.svg'/></Default>");
            var cfg = new UnitDefCtrlConfig();
            // Each attribute maps to one property: prefix 'V', width and height 80×30, maximum 4,
            // supporttypes Image, and one PicPaths entry per Pic child, which gives two.
            cfg.Parse(doc.DocumentElement);
            Assert.Equal("V", cfg.Prefix);
            Assert.Equal(new Size(80, 30), cfg.Size);
            Assert.Equal(4, cfg.GetMaximum());
            Assert.Equal(Hmi.OBVITEC.Core.Comm.SupportResTypes.Image, cfg.SupportTypes);
            Assert.Equal(2, cfg.PicPaths.Count);

            // A node without a maximum means no limit; parsing again starts from nothing.
            doc.LoadXml("<Default name='GLineControl' alias='Line' cnname='直线' prefix='L2'/>");
            // The same config object is reused, so the -1 maximum, the empty Size and the empty
            // PicPaths prove that Parse clears the earlier values.
            cfg.Parse(doc.DocumentElement);
            Assert.Equal(-1, cfg.GetMaximum());
            Assert.Equal(Size.Empty, cfg.Size);
            Assert.Empty(cfg.PicPaths);
        }

        [Fact]
        public void SpecialBarFillPathIsTheMaskElementTransformed()
        {
            // As BarForm registers StickFigure_07: the fill area is the mask's polygon.
            ISpicialBarPathFinder finder = new SpicialBarContentPathFinder<SvgPolygon>(0.33f, 0.91f);
            // The polygon's corners (0,0) and (10,20) are moved by translate(5,7) to (5,7) and
            // (15,27). The rect covers (0,0), so that point appearing would mean the wrong element
            // was taken.
            var mask = SvgDocument.FromSvg<SvgDocument>(
                "<svg xmlns='http://www.w3.org/2000/svg' width='100' height='100'>" +
                "<rect x='0' y='0' width='100' height='100'/>" +
                "<polygon points='0,0 10,0 10,20 0,20' transform='translate(5,7)'/></svg>");
            PointF[] points = finder.GetFillGraphicsPathFromMask(mask).PathPoints;
            Assert.Contains(new PointF(5, 7), points);
            Assert.Contains(new PointF(15, 27), points);
            Assert.DoesNotContain(new PointF(0, 0), points);
            // The second constructor argument comes back unchanged as the maximum ratio.
            Assert.Equal(0.91f, finder.MaxValueRatio);

            var noPolygon = SvgDocument.FromSvg<SvgDocument>("<svg xmlns='http://www.w3.org/2000/svg'><rect width='4' height='4'/></svg>");
            // A mask with no polygon gives null, not an empty path.
            Assert.Null(finder.GetFillGraphicsPathFromMask(noPolygon));
        }

        [Fact]
        public void GifOfPicturesHasEveryFrame()
        {
            string file = Path.Combine(Path.GetTempPath(), "units1_" + System.Guid.NewGuid() + ".gif");
            var encoder = new AnimatedGifEncoder();
            // Start, AddFrame and Finish each report success as a bool, and all three are checked.
            Assert.True(encoder.Start(file));
            encoder.SetDelay(100);
            encoder.SetRepeat(0);
            var colors = new[] { Color.Red, Color.Blue, Color.White };
            for (int i = 0; i < colors.Length; i++)
            {
                using (var bmp = new Bitmap(30, 20))
                {
                    using (var g = Graphics.FromImage(bmp)) g.Clear(colors[i]);
                    // Frame i is cleared to colors[i], so frame 1 is solid blue.
                    Assert.True(encoder.AddFrame(bmp, i));
                }
            }
            Assert.True(encoder.Finish());
            try
            {
                using (var gif = Image.FromFile(file))
                {
                    Assert.Equal(new Size(30, 20), gif.Size);
                    var dim = new FrameDimension(gif.FrameDimensionsList[0]);
                    Assert.Equal(3, gif.GetFrameCount(dim));
                    // Selecting frame 1 and sampling its centre (15,10) shows that the frames are
                    // kept in order rather than merged.
                    gif.SelectActiveFrame(dim, 1);
                    using (var frame = new Bitmap(gif))
                        Assert.Equal(Color.Blue.ToArgb(), frame.GetPixel(15, 10).ToArgb());
                }
            }
            finally
            {
                // The temp file is deleted even when an assertion fails.
                File.Delete(file);
            }
        }
    }
}
