/*
 * A PictureBox that paints a held bitmap itself, optionally rotated about the control centre and
 * with every pixel's alpha set from a percentage. SetImage stores the bitmap and painting happens
 * in OnPaint. OnPaint clears to white, applies the rotation to the Graphics, rewrites the bitmap's
 * alpha through Fadeout, stretches the bitmap over the whole control and draws a black border.
 * UseRotate, RotateAngle, UseFadeout and FadeoutPecent repaint at once, but only when the value
 * actually changes. Clear disposes the held bitmap, and IsAllNull reports whether one is held.
 */
namespace Hmi.UI
{
    using Hmi.Project.Format;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class PictureBoxImageVaryShow : PictureBox
    {
        private bool useRotate;

        private int rotateAngle;

        /// <summary>
        /// Bitmap drawn by OnPaint. Clear disposes whatever SetImage stored, so a caller should not
        /// keep using that bitmap after Clear.
        /// </summary>
        System.Drawing.Bitmap image;
        private string preImageHashkey;

        /// <summary>
        /// Unlike the other appearance properties, setting this does not trigger a repaint.
        /// </summary>
        public int FadeoutColor
        {
            get => fadeoutColor;
            set
            {
                if (fadeoutColor != value)
                {
                    fadeoutColor = value;
                }

            }
        }

        private int fadeoutColor = System.Drawing.Color.White.ToArgb();
        public PictureBoxImageVaryShow()
        {
            // With these styles the control paints everything itself in OnPaint with double
            // buffering, which avoids flicker from the frequent Refresh calls in the setters.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public void SetImageFmt(System.Drawing.Bitmap originalbitmap, ImageFormat imgFmt)
        {           

            this.Refresh();
        }
        private bool useFadeout = false;
        public bool UseFadeout
        {
            get => useFadeout;
            set
            {
                if (useFadeout != value)
                {
                    useFadeout = value;
                    this.Refresh();
                }
            }
        }
        /// <summary>
        /// Opacity in percent; 100 means fully opaque.
        /// </summary>
        private int fadeoutPecent = 100;
        public int FadeoutPecent
        {
            get => fadeoutPecent;
            set
            {
                if (fadeoutPecent != value)
                {
                    fadeoutPecent = value;
                    this.Refresh();
                }
            }
        }

        private void Fadeout()
        {
            if (image == null)
                return;
            if (useFadeout)
            {
                // Percent to alpha with integer arithmetic: 100 gives 255, 50 gives 127 (12750 /
                // 100), 0 gives fully transparent. Values outside 0..100 give an alpha outside
                // 0..255, which Color.FromArgb rejects with an exception.
                int refalpha = fadeoutPecent * 255 / 100;
                System.Drawing.Color col;
                // Every pixel is rewritten in place with GetPixel and SetPixel on every paint, so
                // the bitmap itself keeps the new alpha, and any alpha it came with is replaced
                // rather than blended.
                for (int i = 0; i < image.Width; i++)
                {
                    for (int j = 0; j < image.Height; j++)
                    {
                        col = image.GetPixel(i, j);
                        image.SetPixel(i, j, System.Drawing.Color.FromArgb(refalpha,col));
                    }
                }
            }
            else if(image != null)
            {
                // With fade-out off, every pixel is set back to full opacity, which undoes an
                // earlier fade but also any transparency the bitmap originally had.
                System.Drawing.Color col;
                for (int i = 0; i < image.Width; i++)
                {
                    for (int j = 0; j < image.Height; j++)
                    {
                        col = image.GetPixel(i, j);
                        image.SetPixel(i, j, System.Drawing.Color.FromArgb(255, col));
                    }
                }
            }
        }

        public bool UseRotate
        {
            get => useRotate;
            set
            {
                if (useRotate != value)
                {
                    useRotate = value;
                    this.Refresh();
                }
            }
        }

        public int RotateAngle
        {
            get => rotateAngle;
            set
            {
                if (rotateAngle != value)
                {
                    rotateAngle = value;
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// Angle is in degrees, clockwise on screen, about the centre (integer-halved size). The
        /// transform stays in force for the rest of the paint, so the border drawn afterwards
        /// rotates with the image.
        /// </summary>
        private void Rotate(Graphics g)
        {
            if (g == null)
                return;

            if (!useRotate)
                return;
            // 注意: 先平移后旋转，因为旋转中心为原点，先平移旋转中心到中心点
            g.TranslateTransform(this.Width / 2, this.Height / 2);
            g.RotateTransform(rotateAngle);    // 旋转
            g.TranslateTransform(-this.Width / 2, -this.Height / 2);
        }

        public void SetImage(System.Drawing.Bitmap bitmap)
        {
            // Only stores the reference and does not repaint; the new bitmap appears on the next
            // paint.
            image = bitmap;
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
        }

        private void image_OnFrameChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        public bool IsAllNull()
        {
            return (image == null);
        }

        public void Clear()
        {
            if (image != null)
            {
                // The control is not repainted here, so the old image stays on screen until the
                // next paint.
                image.Dispose();
                image = null;
            }           
        }

        protected override void OnPaint(PaintEventArgs e)
        {            
            base.OnPaint(e);           
            Graphics graphics = e.Graphics;          
            // The background is cleared to white before drawing, so transparent or faded pixels
            // show as white.
            graphics.FillRectangle(Brushes.White, DisplayRectangle);
            if (image != null)
            {
                Rotate(graphics);
                Fadeout();
                // The bitmap is stretched to the full control size, ignoring its aspect ratio and
                // the PictureBox SizeMode.
                graphics.DrawImage(image, 0, 0, this.Width, this.Height);
            }
            Pen pen = new Pen(Color.Black, 2);
            // The border uses a 2-pixel pen; because ClientRectangle starts at 0,0, the size
            // passed equals the client size.
            graphics.DrawRectangle(pen, ClientRectangle.X, ClientRectangle.Y, ClientRectangle.X + ClientRectangle.Width, ClientRectangle.Y + ClientRectangle.Height);
        }
    }
}
