/*
 * Offers line-chart styles as pictures only. The items are empty strings, and the owner-drawn
 * DrawItem handler paints each row with a picture fetched by index from the resource service.
 * ViewAllPic chooses between five styles and a reduced set of three, and it must be set before the
 * first SetValue, because that call fills the list once and later calls only move the selection.
 */
using System.Drawing;
using System.Windows.Forms;
using Hmi.BaseTool;

namespace Hmi.UI
{
    /// <summary>
    /// XY曲线样式选择控件
    /// </summary>
    public class ComboxXYLineChartStyle : ComboBox
    {

        public int GetValue()
        {
            // An empty selection (-1) is reported as style 0.
            return this.SelectedIndex < 0 ? 0 : this.SelectedIndex;
        }

        /// <summary>
        /// 全部显示
        /// </summary>
        public bool ViewAllPic = true;

        public void SetValue(int value)
        {
            // The first call creates the items for the current ViewAllPic mode and selects the
            // value unclamped; later calls clamp it, so with five items 7 selects 4 and -3 selects
            // 0.
            if (Items.Count == 0)
            {
                if (ViewAllPic)
                    PrivateInit(value);
                else PrivateInitView(value);
            }
            else
            {
                if (value < 0)
                {
                    this.SelectedIndex = 0;
                }
                else if (value >= Items.Count)
                {
                    this.SelectedIndex = Items.Count - 1;
                }
                else
                {
                    this.SelectedIndex = value;
                }
            }
        }

        public ComboxXYLineChartStyle()
        {
            // Owner drawing is what makes DrawItem fire, and DropDownList keeps the user from
            // typing text into the empty items.
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
            DrawItem += This_DrawItem;
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public void PrivateInit(int index)
        {
            for (int i = 0; i < 5; i++)
            {
                Items.Add("");
            }
            this.SelectedIndex = index;
        }

        public void PrivateInitView(int index)
        {
            for (int i = 0; i < 3; i++)
            {
                Items.Add("");
            }
            this.SelectedIndex = index;
        }

        private void This_DrawItem(object sender, DrawItemEventArgs e)
        {
            var g = e.Graphics;
            var rectangle = e.Bounds;

            if (!ViewAllPic)
            {
                // Indices outside the three compact entries draw nothing, not even the white
                // background.
                if (e.Index < 0 || e.Index > 2)
                {
                    return;
                }
                e.Graphics.FillRectangle(new SolidBrush(Color.White), rectangle);
                Image img = null;
                // The compact list shows pictures 1, 5 and 6, so an index means a different style
                // than in the full list, where picture 5 sits at index 3.
                switch (e.Index)
                {
                    case 0:
                        img = HMIService.Resource?.GetUserPic(@"曲线样式1.png");
                        break;
                    case 1:
                        img = HMIService.Resource?.GetUserPic(@"曲线样式5.png");
                        break;
                    case 2:
                        img = HMIService.Resource?.GetUserPic(@"曲线样式6.png");
                        break;
                }

                // When the resource service is absent or returns no picture, the row stays plain
                // white.
                if (img != null)
                {
                    // Centres a 50 by 50 image in the row: for bounds at (0,20) of size 120 by 60
                    // it is drawn at (35,25).
                    g.DrawImage(img, (float)(rectangle.X + rectangle.Width * 0.5 - 25), (float)(rectangle.Y + rectangle.Height * 0.5 - 25), 50f, 50f);
                }
                e.DrawFocusRectangle();
            }
            else
            {
                // The full list has five entries, so indices above 4 draw nothing.
                if (e.Index < 0 || e.Index > 4)
                {
                    return;
                }
                e.Graphics.FillRectangle(new SolidBrush(Color.White), rectangle);
                Image img = null;
                switch (e.Index)
                {
                    case 0:
                        img = HMIService.Resource?.GetUserPic(@"曲线样式1.png");
                        break;
                    case 1:
                        img = HMIService.Resource?.GetUserPic(@"曲线样式2.png");
                        break;
                    case 2:
                        img = HMIService.Resource?.GetUserPic(@"曲线样式3.png");

                        break;
                    case 3:
                        img = HMIService.Resource?.GetUserPic(@"曲线样式5.png");

                        break;
                    case 4:
                        img = HMIService.Resource?.GetUserPic(@"曲线样式6.png");

                        break;
                }

                if (img != null)
                {
                    g.DrawImage(img, (float)(rectangle.X + rectangle.Width * 0.5 - 25), (float)(rectangle.Y + rectangle.Height * 0.5 - 25), 50f, 50f);
                }
                e.DrawFocusRectangle();
            }
        }
    }
}
