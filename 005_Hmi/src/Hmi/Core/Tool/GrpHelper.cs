using System.Drawing;
using System.Windows.Forms;

namespace Hmi.Core.Tool
{
    /// <summary>
    /// Draws a GroupBox's frame in the editor's light grey, from the box's Paint event.
    /// </summary>
    public static class GrpHelper
    {
        /// <summary>
        /// Border: the frame round the box, broken by the title; Title: only the line after the
        /// title; Solid: the frame on a filled title bar; None: nothing but the title.
        /// </summary>
        /// <summary>
        /// A group whose title is a control (a check box that switches it): that control covers the title.
        /// </summary>
        public static void Paint(GroupBox grp, Control title, GroupStyle style)
        {
            Paint(grp, style);
        }

        public static void Paint(GroupBox grp, GroupStyle style = GroupStyle.Border)
        {
            using (Graphics g = grp.CreateGraphics())
            {
                g.Clear(grp.BackColor);
                SizeF title = g.MeasureString(grp.Text, grp.Font);
                float mid = title.Height / 2;
                if (style == GroupStyle.Solid)
                    g.FillRectangle(Brushes.Gainsboro, 0, 0, grp.Width - 1, title.Height);
                TextRenderer.DrawText(g, grp.Text, grp.Font, new Point(6, 0), grp.ForeColor);
                if (style == GroupStyle.None) return;
                g.DrawLine(Pens.LightGray, title.Width + 8, mid, grp.Width - 1, mid);
                if (style == GroupStyle.Title) return;
                g.DrawLines(Pens.LightGray, new[] { new PointF(4, mid), new PointF(0, mid), new PointF(0, grp.Height - 1),
                    new PointF(grp.Width - 1, grp.Height - 1), new PointF(grp.Width - 1, mid) });
            }
        }
    }
}
