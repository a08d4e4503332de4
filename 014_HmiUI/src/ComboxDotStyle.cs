/*
 * Implements a drop-down list of seven blank items, each owner-drawn as a marker shape chosen by
 * its index: a filled square, triangle and circle, the same three outlined, then a cross. GetValue
 * and SetValue exchange that index, and SetValue fills the list on first use.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.UI
{
    public class ComboxDotStyle : ComboBox
    {
        public int GetValue()
        {
            // No selection (-1) is reported as 0, the filled square.
            return (this.SelectedIndex < 0 ? 0 : this.SelectedIndex);
        }
        public void SetValue(int value)
        {
            // An empty list is filled first, so SetValue works before any items exist; otherwise
            // the value must be an existing index from 0 to 6.
            if (Items.Count == 0)
                PrivateInit(value);
            else
                this.SelectedIndex = value;
        }

        public ComboxDotStyle()
        {
            this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DrawItem += This_DrawItem;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }
        /// <summary>
        /// Adds seven blank items after any already present, then selects the index.
        /// </summary>
        public void PrivateInit(int index)
        {
            for (int i = 0; i < 7; i++)
            {
                Items.Add("");
            }
            this.SelectedIndex = index;
        }
        private void This_DrawItem(object sender, DrawItemEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle r = e.Bounds;
            if (e.Index >= 0 && e.Index <= 6)
            {
                e.Graphics.FillRectangle(new SolidBrush(Color.White), r);
                Pen p = new Pen(Color.Black, 2);
                Brush brush = new SolidBrush(Color.Black);
                // The triangle's apex is at the horizontal centre, its base is 12 px wide, and it
                // has margins of (Height - 8) / 2 at top and bottom, making it 8 px tall; a height
                // of 16 puts the apex 4 px down and the base 12 px down.
                Point p1 = new Point((int)(r.X + r.Width * 0.5), (int)(r.Y + (r.Height - 8) * 0.5));
                Point p2 = new Point((int)(r.X + r.Width * 0.5 - 6), (int)(r.Y + r.Height - (r.Height - 8) * 0.5));
                Point p3 = new Point((int)(r.X + r.Width * 0.5 + 6), (int)(r.Y + r.Height - (r.Height - 8) * 0.5));
                Point[] points = { p1, p2, p3 };
                switch (e.Index)
                {
                    // Squares and circles are 10×10 and centred on the item; index 6 draws both
                    // diagonals of the same box as a cross.
                    case 0: g.FillRectangle(brush, new Rectangle((int)(r.X + r.Width * 0.5 - 5), (int)(r.Y + r.Height * 0.5) - 5, 10, 10)); break;
                    case 1: g.FillPolygon(brush, points); break;
                    case 2: g.FillEllipse(brush, new Rectangle((int)(r.X + r.Width * 0.5 - 5), (int)(r.Y + r.Height * 0.5) - 5, 10, 10)); break;
                    case 3: g.DrawRectangle(p, new Rectangle((int)(r.X + r.Width * 0.5 - 5), (int)(r.Y + r.Height * 0.5) - 5, 10, 10)); break;
                    case 4: g.DrawPolygon(p, points); break;
                    case 5: g.DrawEllipse(p, new Rectangle((int)(r.X + r.Width * 0.5 - 5), (int)(r.Y + r.Height * 0.5) - 5, 10, 10)); break;
                    case 6: g.DrawLine(p, (float)(r.X + r.Width * 0.5 - 5), (float)(r.Y + r.Height * 0.5 - 5), (float)(r.X + r.Width * 0.5 + 5), (float)(r.Y + r.Height * 0.5 + 5));
                        g.DrawLine(p, (float)(r.X + r.Width * 0.5 - 5), (float)(r.Y + r.Height * 0.5 + 5), (float)(r.X + r.Width * 0.5 + 5), (float)(r.Y + r.Height * 0.5 - 5));
                        break;
                }
                e.DrawFocusRectangle();
            }
        }
    }
}
