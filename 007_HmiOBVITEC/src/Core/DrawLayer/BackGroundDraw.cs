/*
 * Paints the canvas background: a light gray surround, an optional resource image drawn offset
 * behind the canvas area, the canvas fill color and a grid of one-pixel dots spaced IH by IV. One
 * static bitmap, scaled to the canvas size, is shared by all instances and is reloaded only when
 * an instance is built with a different canvas size. Draw has a GDI+ path and an hdc path that
 * hands rectangles to a native render library. GetHBMP and DrawCache instead build a fresh
 * full-size bitmap through MakeBgBmp on each call and dispose it afterwards.
 */
using Hmi.BaseTool;
using Hmi.OBVITEC.Core.Comm;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Hmi.OBVITEC.Core.DrawLayer
{
    public class BackGroundDraw
    {
        private CanvasConfig bgCnf;
        /// <summary>
        /// Shared by every instance; it stays null when the resource image file does not exist, and
        /// then Draw paints no image.
        /// </summary>
        private static Bitmap bgBmp = null;
        /// <summary>
        /// Pixel size of the source image before scaling, used by Draw to scale the 30-pixel image
        /// offset to the canvas.
        /// </summary>
        private static Size originalSize = Size.Empty;

        /// <summary>
        /// The hdc overload of Draw passes r1 as the whole control area and r2 as the canvas
        /// rectangle.
        /// </summary>
        [DllImport("HMI/LDLL/HmiRenderLib.dll", CharSet = CharSet.Ansi)]
        public extern static int RenderBg(IntPtr hDC, DrawHelper.Rect r1, DrawHelper.Rect r2);

        public BackGroundDraw(CanvasConfig cnf)
        {
            bgCnf = cnf;
            if (bgBmp != null)
            {
                // A cached bitmap of another size is discarded so it can be reloaded at the new
                // canvas size below.
                if (cnf.CtxWidth != bgBmp.Width ||
                    cnf.CtxHeight != bgBmp.Height)
                {
                    bgBmp.Dispose();
                    bgBmp = null;
                }
            }
            if (bgBmp == null)
            {
                string sr = AppDomain.CurrentDomain.BaseDirectory + "Resource\\Icon\\Form\\画布背景.png";
                if (System.IO.File.Exists(sr))
                {
                    using (Image img = Image.FromFile(sr))
                    {
                        originalSize = img.Size;
                        // The scaled copy is made inside the using block so the loaded image, and
                        // its hold on the file, is released straight away.
                        bgBmp = new Bitmap(img, cnf.CtxWidth, cnf.CtxHeight);
                    }
                }
            }
        }

        public IntPtr GetHBMP()
        {
            try
            {
                Bitmap bmp = MakeBgBmp(bgCnf);
                if (bmp == null)
                {
                    return IntPtr.Zero;
                }
                // GetHbitmap creates a separate GDI bitmap, so the managed bitmap can be disposed
                // here; the caller owns the returned handle and must free it with DeleteObject.
                IntPtr res = bmp.GetHbitmap();
                bmp.Dispose();
                return res;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return IntPtr.Zero;
            }
        }

        public void DrawCache(Graphics g, RectangleF clipRect)
        {
            try
            {
                Bitmap bmp = MakeBgBmp(bgCnf);
                if (bmp != null)
                {
                    // Same rectangle as source and destination, so only the clipped region is
                    // copied at identical coordinates.
                    g.DrawImage(bmp, clipRect, clipRect, GraphicsUnit.Pixel);
                    bmp.Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }

        public void Draw(IntPtr hdc, RectangleF clipRect)
        {
            DrawHelper.Rect r1, r2;
            r1.X = 0;
            r1.Y = 0;
            r1.Width = bgCnf.Width + 1;
            r1.Height = bgCnf.Height + 1;

            r2.X = bgCnf.CtxLocation.X;
            r2.Y = bgCnf.CtxLocation.Y;
            r2.Width = bgCnf.CtxWidth;
            r2.Height = bgCnf.CtxHeight;
            RenderBg(hdc, r1, r2);
        }

        public void Draw(Graphics g, RectangleF clipRect)
        {
            Rectangle bgRect = new Rectangle(0, 0, bgCnf.Width + 1, bgCnf.Height + 1);

            g.FillRectangle(Brushes.LightGray, bgRect);

            Rectangle rect = new Rectangle(bgCnf.CtxLocation.X, bgCnf.CtxLocation.Y, bgCnf.CtxWidth, bgCnf.CtxHeight);

            if (bgBmp != null)
            {
                // Offset of 30 source pixels scaled to the canvas; for example, an image 1000
                // pixels wide on a canvas 500 wide gives posX = 30 * 0.5 = 15.
                float posX = 30 * ((float)rect.Width / originalSize.Width);
                float posY = 30 * ((float)rect.Height / originalSize.Height);
                // A canvas at or beyond the top-left edge, or a non-positive size or offset, is
                // only logged; drawing still goes ahead.
                if (rect.X <= 0 || rect.Y <= 0 || rect.Width <= 0 || rect.Height <= 0 || posX <= 0 || posY <= 0)
                {

                    LoggingService.Info(string.Format("X:{0}, Y:{1}, W:{2}, H:{3}, OX:{4}, OY:{5}",
                                                   rect.X, rect.Y, rect.Width, rect.Height, posX, posY));
                }

                // The canvas fill below covers most of the image, so only the part shifted past
                // the right and bottom edges stays visible unless CtxBgColor is transparent.
                g.DrawImage(bgBmp, rect.X + posX, rect.Y + posY, rect.Width, rect.Height);
            }

            // CancasBackground
            g.FillRectangle(new SolidBrush(bgCnf.CtxBgColor), rect);

            if (bgCnf.HasGrid)
            {
                // Point-Point
                using (Brush brush = new SolidBrush(bgCnf.PointColor))
                {
                    // IH and IV must be positive, otherwise the loops never advance.
                    for (int i = rect.Left; i < rect.Right; i += bgCnf.IH)
                    {
                        for (int j = rect.Top; j < rect.Bottom; j += bgCnf.IV)
                        {
                            // Offsetting by half a pixel centres the one-pixel dot on the integer
                            // grid point.
                            g.FillRectangle(brush, i - 0.5f, j - 0.5f, 1, 1);
                        }
                    }

                    brush.Dispose();
                }
            }
        }

        public static Bitmap MakeBgBmp(CanvasConfig cnf)
        {

            // Builds a full control-size bitmap using BgColor instead of light gray, with no
            // background image; the caller owns and disposes the result.
            Bitmap res = new Bitmap(cnf.Width, cnf.Height);

            using (Graphics g = Graphics.FromImage(res))
            {
                g.FillRectangle(new SolidBrush(cnf.BgColor), 0, 0, cnf.Width, cnf.Height);
                g.FillRectangle(new SolidBrush(cnf.CtxBgColor), cnf.CtxLocation.X, cnf.CtxLocation.Y, cnf.CtxWidth, cnf.CtxHeight);
                g.Dispose();
            }

            if (cnf.HasGrid)
            {
                for (int i = 0; i < cnf.CtxWidth; i += cnf.IH)
                {
                    for (int j = 0; j < cnf.CtxHeight; j += cnf.IV)
                    {
                        // SetPixel throws when a grid point falls outside the bitmap; GetHBMP and
                        // DrawCache catch it and show it in a message box.
                        res.SetPixel(cnf.CtxLocation.X + i,
                                      cnf.CtxLocation.Y + j, cnf.PointColor);
                    }
                }
            }

            return res;
        }
    }
}
