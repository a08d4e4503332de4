using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.UI
{
    /// <summary>
    /// The preview of the GIF picture control: a PictureBoxImageVaryShow (fade-out and rotation)
    /// that plays an animated image frame by frame (AnimateImage), once or in a loop, and can be
    /// hidden to preview flashing.
    /// </summary>
    public class PictureBoxImageGifVaryShow : PictureBoxImageVaryShow
    {
        private bool useCycle;

        /// <summary>The animation of the loaded GIF; null when none is loaded.</summary>
        public AnimateImage Animateimg { get; set; }

        /// <summary>The loaded GIF.</summary>
        public Image Img { get; set; }

        /// <summary>The picture is shown; false previews the off phase of flashing.</summary>
        public bool isImageVisible { get; private set; } = true;

        /// <summary>The animation starts again after its last frame.</summary>
        public bool UseCycle
        {
            get { return useCycle; }
            set
            {
                useCycle = value;
                if (Animateimg != null) Animateimg.UseCycle = value;
            }
        }

        /// <summary>Shows img and plays it when it has frames.</summary>
        public void LoadGIF(Image img)
        {
            Animateimg?.Stop();
            Img = img;
            Animateimg = null;
            if (img == null) return;
            SetImage(new Bitmap(img));
            Animateimg = new AnimateImage(img) { UseCycle = useCycle };
            Animateimg.OnFrameChanged += (s, e) =>
            {
                if (IsHandleCreated) BeginInvoke(new Action(ShowFrame));
            };
            Animateimg.Play();
            Invalidate();
        }

        public void SetIsImageVisible(bool visible)
        {
            isImageVisible = visible;
            Invalidate();
        }

        private void ShowFrame()
        {
            if (Img == null) return;
            Bitmap frame;
            lock (Img) frame = new Bitmap(Img);
            Clear();
            SetImage(frame);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (isImageVisible)
            {
                base.OnPaint(e);
                return;
            }
            e.Graphics.FillRectangle(Brushes.White, DisplayRectangle);
            using (var pen = new Pen(Color.Black, 2))
                e.Graphics.DrawRectangle(pen, ClientRectangle);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Animateimg?.Stop();
            base.Dispose(disposing);
        }
    }
}
