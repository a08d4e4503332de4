/*
 * A drop-down list for choosing a dash style, filled with empty placeholder items whose position
 * equals the DashStyle value each one draws as a sample line. The items are added by PrivateInit
 * on the first SetValue call; GetValue returns the selected position, or 0 (solid) when nothing is
 * selected.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Hmi.UI
{
    // 选择下拉框，用于选择线样式
    public class ComboxChooseLineStyle : ComboBox
    {
        public int GetValue()
        {
            if (this.SelectedIndex < 0)
                return 0;
            return this.SelectedIndex;
        }

        public void SetValue(int value)
        {
            // Once items exist, the value goes straight to SelectedIndex, so it must lie between
            // -1 and 4 or the ComboBox throws; PrivateInit applies the same rule.
            if (Items.Count == 0)
                this.PrivateInit(value);
                
            else
                this.SelectedIndex=value;
        }

        public ComboxChooseLineStyle()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            DrawItem += new DrawItemEventHandler(This_DrawItem);
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public void PrivateInit(int index)
        {
            // Runs from Solid up to, but not including, Custom, adding five items for Solid, Dash,
            // Dot, DashDot and DashDotDot.
            for (
                DashStyle ds = DashStyle.Solid; ds < DashStyle.Custom; ds++)
            {
                Items.Add(""); 				// 以 此作为占位符  依次为 实线 虚线 点线 点虚线 点点虚线  
            }
            this.SelectedIndex = index;

        }


        void This_DrawItem(object sender, DrawItemEventArgs e)
        {                        
            Graphics g = e.Graphics;
            Rectangle rect = e.Bounds;

            if (e.Index >= 0 && e.Index <= 5 )//只显示5个虚化样式
            {
                Pen Mypan = new Pen(Color.Black, 2);

                // The item index is cast directly, so item order must match the DashStyle
                // enumeration.
                Mypan.DashStyle = (DashStyle)e.Index;

                //下面一行是绘制下拉框的特色，在下拉框矩形列表中画一条直线

                g.DrawLine(Mypan, new PointF(rect.X, rect.Y + rect.Height / 2),
                    new PointF(rect.X + rect.Width, rect.Y + rect.Height / 2));

                e.DrawFocusRectangle();

            }

        }
    }
}
