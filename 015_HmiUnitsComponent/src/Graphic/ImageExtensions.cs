/*
 * Helpers for the GIF picture dialog: null-tolerant disposal of images, graphics and streams, and
 * redraws into 32-bit ARGB bitmaps, one with a gradient laid over it.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace Hmi.Units.Component.Graphic
{
    /// <summary>
    /// GIF 图片对话框处理帧图片用的扩展：释放图片、绘图对象和流，按大小转成 32 位 ARGB，叠加渐变
    /// </summary>
    public static class ImageExtensions
    {
        public static void ClearImage(this Image image)
        {
            image?.Dispose();
        }

        public static void ClearGraphics(this Graphics graphics)
        {
            graphics?.Dispose();
        }

        public static void ClearStream(this Stream stream)
        {
            stream?.Dispose();
        }

        /// <summary>
        /// Disposes every entry, skipping nulls, then empties the list; the list itself must not be
        /// null.
        /// </summary>
        public static void ClearBitmapList(this List<Image> images)
        {
            foreach (var image in images)
                image?.Dispose();
            images.Clear();
        }

        /// <summary>
        /// 画成 width×height 的 32 位 ARGB 位图
        /// </summary>
        public static Bitmap ConvertTo32bppArgb(this Image image, int width, int height)
        {
            // Stretches the picture to width×height without keeping its aspect ratio; the caller
            // owns the returned bitmap.
            var bmp = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            using (var g = Graphics.FromImage(bmp))
            {
                g.DrawImage(image, 0, 0, width, height);
            }
            return bmp;
        }

        /// <summary>
        /// 画成 width×height 的 32 位 ARGB 位图，并叠加从起始色（a, r, g, b）到结束色（a2, r2, g2, b2）的竖直渐变，
        /// 渐变的不透明度为 percent（0 到 100）
        /// </summary>
        public static Bitmap ConvertBitmap(this Image image, int width, int height, int a, int r, int g, int b, int a2, int r2, int g2, int b2, int percent)
        {
            Bitmap bmp = image.ConvertTo32bppArgb(width, height);
            // percent scales both end alphas: 50 gives alpha 127, so a = 255 becomes 127 and a2 =
            // 100 becomes 49.
            int alpha = 255 * System.Math.Max(0, System.Math.Min(100, percent)) / 100;
            // r, g, b and their end values must lie in 0..255, or Color.FromArgb throws.
            Color start = Color.FromArgb(a * alpha / 255, r, g, b);
            Color end = Color.FromArgb(a2 * alpha / 255, r2, g2, b2);
            using (var gr = Graphics.FromImage(bmp))
            using (var brush = new LinearGradientBrush(new Rectangle(0, 0, width, height + 1), start, end, LinearGradientMode.Vertical))
            {
                gr.FillRectangle(brush, 0, 0, width, height);
            }
            return bmp;
        }
    }
}
