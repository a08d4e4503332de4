/*
 * A drop-down list for choosing a line width from 1 to 8 pixels, where item i is a placeholder
 * drawn as a sample line of width i + 1 in ColLine. PrivateInit rebuilds the eight items and is
 * run by the first SetValue. After that, SetValue and GetValue just convert between widths and
 * zero-based indexes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.UI
{
    public class ComboxChooseLineWidth : ComboBox
    {
        private int iMaxWidth = 8; // 线宽最大值
        
        public int GetValue()
        {
            // The width is index + 1, so with nothing selected this returns 0.
            return this.SelectedIndex + 1;
        }

        public void SetValue(int value)
        {
            if (Items.Count == 0)
                this.PrivateInit(value);
            else
                this.SelectedIndex = value - 1; 
        }
      
        /// <summary>
        /// Changing ColLine does not redraw; items pick up the colour when they are next drawn.
        /// </summary>
        private Color colLine=Color.Black; 
        public ComboxChooseLineWidth()
        {
            SuspendLayout();

            Items.Clear();
            DrawMode = DrawMode.OwnerDrawFixed;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public void PrivateInit(int nowWidth)
        {
            //绘制条文  线宽
            Items.Clear();
            for (int i = 1; i <= iMaxWidth; i++)
                {
                    Items.Add(""); // 为了显示快捷效果 作为占位符 分别是 1-8像素
                }
            this.SelectedIndex=nowWidth-1;

        }

        public Color ColLine
        {
            get { return colLine; }
            set { colLine = value; }
        }

       protected override void OnDrawItem(DrawItemEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle rect = e.Bounds;
            if (e.Index >= 0 && e.Index < iMaxWidth)
            {
                // The pen width is index + 1, so the samples grow from 1 to 8 pixels.
                Pen Mypan = new Pen(ColLine, e.Index + 1);

                //下面一行是绘制下拉框的特色，在下拉框矩形列表中画一条直线

                g.DrawLine(Mypan, new PointF(rect.X, rect.Y + rect.Height / 2),
                        new PointF(rect.X + rect.Width, rect.Y + rect.Height / 2));

                e.DrawFocusRectangle();
            }
        }

    }
}
