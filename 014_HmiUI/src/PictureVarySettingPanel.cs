using System.Drawing;
using ColorMatrix = System.Drawing.Imaging.ColorMatrix;
using ImageAttributes = System.Drawing.Imaging.ImageAttributes;
using PixelFormat = System.Drawing.Imaging.PixelFormat;
using Hmi.Project.Format;

namespace Hmi.UI
{
    /// <summary>
    /// The fade-out and rotation of one picture of the dynamic picture control: a
    /// GifPictureVarySettingPanel that edits the picture's ImageFormat in place and renders a
    /// picture with a format at the control's size (TransFormBitmap).
    /// </summary>
    public class PictureVarySettingPanel : GifPictureVarySettingPanel
    {
        private ImageFormat format;

        public PictureVarySettingPanel()
        {
            ValueChangedEvent += (s, e) =>
            {
                if (format == null) return;
                var edited = GetImageFmt();
                format.UseFadeout = edited.UseFadeout;
                format.FadeoutColor = edited.FadeoutColor;
                format.UseRotate = edited.UseRotate;
                format.RotateAngle = edited.RotateAngle;
            };
        }

        /// <summary>Shows the format of a picture; later edits are written into imgFmt.</summary>
        public void SetImageFmt(Bitmap originalBitmap, ImageFormat imgFmt)
        {
            format = null;
            SetImageFmt(imgFmt);
            format = imgFmt;
        }

        /// <summary>
        /// The picture drawn at width × height: turned by RotateAngle about its centre when
        /// UseRotate is set, and made FadeoutPecent percent opaque when UseFadeout is set.
        /// </summary>
        public Bitmap TransFormBitmap(Bitmap original, ImageFormat imgFmt, int width, int height)
        {
            var result = new Bitmap(System.Math.Max(1, width), System.Math.Max(1, height), PixelFormat.Format32bppArgb);
            if (original == null) return result;
            using (var g = Graphics.FromImage(result))
            {
                if (imgFmt != null && imgFmt.UseRotate)
                {
                    g.TranslateTransform(result.Width / 2f, result.Height / 2f);
                    g.RotateTransform(imgFmt.RotateAngle);
                    g.TranslateTransform(-result.Width / 2f, -result.Height / 2f);
                }
                var attributes = new ImageAttributes();
                if (imgFmt != null && imgFmt.UseFadeout)
                {
                    var matrix = new ColorMatrix { Matrix33 = System.Math.Max(0, System.Math.Min(100, imgFmt.FadeoutPecent)) / 100f };
                    attributes.SetColorMatrix(matrix);
                }
                g.DrawImage(original, new Rectangle(0, 0, result.Width, result.Height), 0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);
            }
            return result;
        }
    }
}
