/*
 * A drop-down list for choosing the end cap of a line, where each item is an empty placeholder
 * string drawn as a small sample of its cap instead of text. The item index doubles as an index
 * into valueList, so GetValue maps the selection to a LineCap and GetIndexValue returns the raw
 * position. Items are created lazily: the first SetValue call, with either a cap or an index, runs
 * the matching PrivateInit to add one placeholder per valueList entry and select the starting
 * item. Until then the list is empty and GetValue returns LineCap.Flat.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Hmi.UI
{
    // 选择下拉框，用于选择线端头样式
    public class ComboxChooseLineCapStylel : ComboBox
    {
        public LineCap GetValue()
        {
            // No selection, including before any SetValue, maps to Flat, which is not itself one
            // of the choices.
            if (this.SelectedIndex < 0)
                return LineCap.Flat;
            // Indexes 1 and 2 both yield LineCap.Custom, so callers that must tell the open and
            // filled arrows apart need GetIndexValue.
            return this.valueList[this.SelectedIndex];
        }

        public int  GetIndexValue()
        {
            if (this.SelectedIndex < 0)
                return 0;
            return this.SelectedIndex;
        }

        public void SetValue(LineCap value)
        {
            if (Items.Count == 0)
                this.PrivateInit(value); 
            else
            {
                // IndexOf finds the first match, so Custom always selects item 1 (open arrow),
                // never item 2; a cap not in the list falls back to item 0, the arrow anchor.
                int index = this.valueList.IndexOf(value);
                this.SelectedIndex = index == -1 ? 0 : index;
            }
        }

        public void SetValue(int index)
        {
            if (Items.Count == 0)
                this.PrivateInit(index); 
            else
            {
                // Out-of-range indexes select item 0 instead of reaching SelectedIndex, which
                // would reject them.
                if (index >= 0 && index < this.valueList.Count)
                {
                    this.SelectedIndex = index;
                }
                else
                {
                    this.SelectedIndex = 0;
                }
            }
           
        }
        /// <summary>
        /// The order fixes what each item shows; the two Custom entries are told apart only by
        /// their position in This_DrawItem.
        /// </summary>
        private List<LineCap> valueList = new List<LineCap>() {LineCap.ArrowAnchor,LineCap.Custom ,LineCap.Custom,LineCap.DiamondAnchor,LineCap.RoundAnchor,};
        public ComboxChooseLineCapStylel()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            DrawItem += new DrawItemEventHandler(This_DrawItem);
        }

        public void PrivateInit(LineCap cap)
        {
            foreach (LineCap cCap in valueList)
            {
                Items.Add("");				// 以 此作为占位符
            }
            int index = this.valueList.IndexOf(cap);
            this.SelectedIndex = index == -1 ? 0 : index;
        }

        public void PrivateInit(int index)
        {
            foreach (LineCap cCap in valueList)
            {
                Items.Add("");				// 以 此作为占位符
            }
            if (index >= 0 && index < this.valueList.Count)
            {
                this.SelectedIndex = index;
            }
            else
            {
                this.SelectedIndex = 0;
            }

        }
        void This_DrawItem(object sender, DrawItemEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle rect = e.Bounds;

            int iPenWidth = 1;
          
            if (e.Index >= 0 && e.Index < this.Items.Count)
            {
                Pen myPen = new Pen(Color.Black, iPenWidth);

                // The sample line spans the middle three fifths of the item at half height; e.g.
                // bounds X 0, width 100 gives x from 20 to 80. The divisions are integer before
                // the float conversion.
                float x1 = rect.X + rect.Width / 5;
                float y1 = rect.Y + rect.Height / 2;
                float x2 = rect.X + rect.Width * 4 / 5;
                float y2 = rect.Y + rect.Height / 2;

                // Item 1: a plain line plus two 3-pixel strokes meeting at its end, an open
                // arrowhead.
                if (e.Index == 1 && valueList[e.Index] == LineCap.Custom) // "线箭头标志";
                {
                    g.DrawLine(myPen, new PointF(x1, y1),
                        new PointF(x2, y2));
                    //画三角形 箭头
                    g.DrawLine(myPen, new PointF(x2 - 3, y2 - 3),
                        new PointF(x2, y2));
                    g.DrawLine(myPen, new PointF(x2 - 3, y2 + 3),
                        new PointF(x2, y2));
                }
                else if (e.Index == 2 && valueList[e.Index] == LineCap.Custom)  //  "实箭头标志";
                {
                    g.DrawLine(myPen, new PointF(x1, y1),
                        new PointF(x2, y2));

                    // Item 2: a closed four-point outline whose back point at x2 − 2 sits inside
                    // the tips at x2 − 3, giving a notched, filled arrowhead.
                    GraphicsPath myPath = new GraphicsPath();
                    myPath.AddLine(new PointF(x2 - 3, y2 - 3),
                        new PointF(x2, y2));
                    myPath.AddLine(new PointF(x2, y2),
                        new PointF(x2 - 3, y2 + 3));
                    myPath.AddLine(new PointF(x2 - 3, y2 + 3),
                        new PointF(x2 - 2, y2));
                    myPath.AddLine(new PointF(x2 - 2, y2),
                        new PointF(x2 - 3, y2 - 3));
                    myPath.CloseFigure();
                    g.FillPath(new SolidBrush(Color.Black), myPath);
                }
                else
                {
                    // Other items let GDI+ draw the listed cap at the line's end, with a flat
                    // start.
                    myPen.SetLineCap(LineCap.Flat, valueList[e.Index], DashCap.Flat);
                    g.DrawLine(myPen, new PointF(x1, y1),
                    new PointF(x2, y2));
                }
                e.DrawFocusRectangle();
            }
        }

    }
}
