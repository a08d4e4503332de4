/*
 * Draws a one-pixel black rectangle outline inside the control's client area on every paint, after
 * the base painting has run, so derived or placed controls show a square border.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.UI
{
    /// <summary>
    /// 界面显示时带边框
    /// </summary>
    public class BaseControlByViewedEdge : Control
    {
        public BaseControlByViewedEdge()
            : base()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            //呈现边框
            Graphics g = e.Graphics;
            Pen pen = new Pen(Color.Black, 1f);
            // The width and height are one less than the client size because DrawRectangle strokes
            // the right and bottom edges at x+width and y+height, which would otherwise be
            // clipped.
            g.DrawRectangle(pen, this.ClientRectangle.X, this.ClientRectangle.Y, this.ClientRectangle.X + this.ClientRectangle.Width - 1, this.ClientRectangle.Y + this.ClientRectangle.Height - 1);

        }
    }
}
