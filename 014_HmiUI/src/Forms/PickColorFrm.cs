/*
 * Copies the primary screen into a bitmap when it is built, then covers that screen with the
 * still, drawn unscaled. Because of this, client coordinates are bitmap pixel coordinates. A left
 * click writes the pixel into the owner's image format through GetImageFmt and SetImageFmt; any
 * other click only closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Hmi.BaseTool;

namespace Hmi.UI.Forms
{
    /// <summary>
    /// Picks the fade-out colour of a GifPictureVarySettingPanel from the screen: shows a still of
    /// the screen, and the pixel clicked becomes the panel's colour. Escape or a right click leaves.
    /// </summary>
    public class PickColorFrm : Form
    {
        private readonly GifPictureVarySettingPanel owner;
        private readonly Bitmap screen;

        public PickColorFrm(GifPictureVarySettingPanel owner)
        {
            this.owner = owner;
            var bounds = Screen.PrimaryScreen.Bounds;
            // The size is at least one pixel because a Bitmap cannot have zero width or height.
            screen = new Bitmap(Math.Max(1, bounds.Width), Math.Max(1, bounds.Height));
            using (var g = Graphics.FromImage(screen))
                g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
            StartPosition = FormStartPosition.Manual;
            Bounds = bounds;
            ShowInTaskbar = false;
            TopMost = true;
            KeyPreview = true;
            Cursor = Cursors.Cross;
            BackgroundImage = screen;
            // With no layout the image is drawn 1:1 from the top-left corner, so e.X and e.Y index
            // pixels directly.
            BackgroundImageLayout = ImageLayout.None;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // The bounds check keeps GetPixel inside the bitmap.
            if (e.Button == MouseButtons.Left && e.X < screen.Width && e.Y < screen.Height)
            {
                var fmt = owner.GetImageFmt();
                fmt.FadeoutColor = ConvertHelper.ColorToInt(screen.GetPixel(e.X, e.Y));
                owner.SetImageFmt(fmt);
                DialogResult = DialogResult.OK;
            }
            // The form closes on every click, but DialogResult is OK only after a left click
            // inside the bitmap.
            Close();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape) Close();
        }

        protected override void Dispose(bool disposing)
        {
            // The form owns the screenshot and releases it here.
            if (disposing) screen.Dispose();
            base.Dispose(disposing);
        }
    }
}
