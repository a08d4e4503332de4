/*
 * Turns a GIF into an array of frame bitmaps for the GIF picture unit. GetImagesFromGIF steps the
 * source through each frame of its first frame dimension and passes the active frame to
 * HandleEachImg, which draws it into a new 32-bit ARGB bitmap of the target size with optional
 * rotation and opacity from the image format.
 */
using System.Drawing;
using System.Drawing.Imaging;
using ImageFormat = Hmi.Project.Format.ImageFormat;

namespace Hmi.Units.Component.Graphic
{
    /// <summary>
    /// GIF 图片部件的帧处理：拆出 GIF 的各帧，按部件大小与图片格式（旋转、淡化）画出一帧
    /// </summary>
    public static class GifHelper
    {
        /// <summary>
        /// GIF 的每一帧，各按 HandleEachImg 画成 size；disposeSource 时随后释放原图
        /// </summary>
        public static Image[] GetImagesFromGIF(Image gif, Size size, ImageFormat fmt, bool disposeSource)
        {
            // Only the first frame dimension is read; for a GIF that is normally the time
            // dimension.
            var dimension = new FrameDimension(gif.FrameDimensionsList[0]);
            var frames = new Image[gif.GetFrameCount(dimension)];
            for (int i = 0; i < frames.Length; i++)
            {
                // Selecting a frame changes the shared source, so each frame is copied before the
                // next selection.
                gif.SelectActiveFrame(dimension, i);
                frames[i] = HandleEachImg(gif, fmt, size);
            }
            // The source is disposed only here, once every frame has been copied.
            if (disposeSource) gif.Dispose();
            return frames;
        }

        /// <summary>
        /// 图片（当前帧）画成 size 的 32 位 ARGB 位图：UseRotate 时绕中心转 RotateAngle 度，
        /// UseFadeout 时不透明度为 FadeoutPecent；fmt 为 null 时只缩放
        /// </summary>
        public static Bitmap HandleEachImg(Image img, ImageFormat fmt, Size size)
        {
            // A null image or non-positive size returns null, so a frame array can hold null
            // entries.
            if (img == null || size.Width <= 0 || size.Height <= 0) return null;
            var result = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppArgb);
            using (var g = Graphics.FromImage(result))
            using (var attributes = new ImageAttributes())
            {
                if (fmt != null && fmt.UseRotate)
                {
                    // Translate, rotate, translate back turns the drawing about the bitmap's
                    // center; corners past the bounds are clipped.
                    g.TranslateTransform(size.Width / 2f, size.Height / 2f);
                    g.RotateTransform(fmt.RotateAngle);
                    g.TranslateTransform(-size.Width / 2f, -size.Height / 2f);
                }
                if (fmt != null && fmt.UseFadeout)
                {
                    // FadeoutPecent is clamped to 0..100 and used as the alpha scale: 40 gives
                    // 0.4, 150 gives 1.0.
                    attributes.SetColorMatrix(new ColorMatrix { Matrix33 = System.Math.Max(0, System.Math.Min(100, fmt.FadeoutPecent)) / 100f });
                }
                g.DrawImage(img, new Rectangle(0, 0, size.Width, size.Height), 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, attributes);
            }
            return result;
        }
    }
}
