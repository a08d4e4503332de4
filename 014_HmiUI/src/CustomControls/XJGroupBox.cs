/*
 * A Panel that draws a grouping frame with a check box and a title set into its top edge, and
 * exposes the check box state as Checked and through its own CheckedChanged event. The constructor
 * builds a 15x14 check box and sets top padding so child controls sit below that row. On each
 * paint, OnPaint measures the title through GetTextSize and draws a light gray outline that leaves
 * a gap where the check box and title sit, and it draws nothing while the title text is empty. The
 * static Paint draws a similar outline for a separate GroupBox and CheckBox pair.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.UI.CustomControls
{
    public class XJGroupBox : Panel
    {
        /// <summary>
        /// Frame rectangle, recomputed on every paint from the current size and the check box
        /// height.
        /// </summary>
        private Rectangle RectGroup;
        private Rectangle RectTitle = new Rectangle(3, 2, 0, 0);
        /// <summary>
        /// Measured size of the title, used to end the top frame line just past the text.
        /// </summary>
        private float TitleWidth = 0;
        private float TitleHeight = 0;
        private string Title = "";
        private bool NullText = false;
        public event CheckChangedDelegate CheckedChanged;
        private CheckBox checkBox = new CheckBox();
        private Color TLineColor = Color.Silver;
        private Color TFColor = Color.Black;
        private string text;
        private System.ComponentModel.IContainer components = null;
        public XJGroupBox()
        {
            // The title starts as "grp1" for OnPaint, but the check box's own Text is only set
            // through XJtext.
            text = "grp1";
            InitializeComponent();
            this.InitControl();
        }
        private void InitControl()
        {
            checkBox.Name = "DefaultCheckBox";
            checkBox.Size = new Size(15, 14);
            // Location is read during construction, before any parent places the panel, so this
            // normally gives (10, 0), the top edge where OnPaint leaves a gap in the frame.
            checkBox.Location = new System.Drawing.Point(this.Location.X + 10, -this.Location.Y / 2);
            this.Controls.Add(checkBox);
            checkBox.Visible = true;
            // Forwards the inner check box's change to CheckedChanged subscribers with the check
            // box as sender. Writing Checked back assigns the same value, which raises no second
            // CheckedChanged, so no loop occurs.
            checkBox.CheckedChanged += new EventHandler((sender, e) =>
                {
                    CheckChangedDelegate handler = CheckedChanged;
                    if (handler != null) handler(sender, e);

                    this.Checked = (sender as CheckBox).Checked;
                }
                );
            // A top padding of 15 keeps laid-out children clear of the 14-pixel check box row.
            this.Padding = new Padding(5, 15, 5, 5);
        }


        [Browsable(true), Category("选中状态")]
        [Description("自定义")]
        public bool Checked
        {
            // The state lives only in the inner check box, so setting it raises CheckedChanged
            // through the forwarding handler whenever the value changes.
            get { return checkBox.Checked; }
            set { checkBox.Checked = value; }
        }

        [Browsable(true), Category("自定义")]
        [Description("自定义")]
        public Color LineColor
        {
            get { return TLineColor; }
            set
            {
                TLineColor = value;
                Invalidate();
            }
        }

        [Browsable(true), Category("自定义")]
        [Description("设置标题文本颜色")]
        public Color FColor
        {
            get { return TFColor; }
            set
            {
                TFColor = value;
                // Invalidate makes the next OnPaint draw the title with a brush of the new color.
                this.Invalidate();
            }
        }

        [Browsable(true), Category("自定义")]
        [Description("标题")]
        public string XJtext
        {
            get { return this.text; }
            set
            {
                // Sets both the title that OnPaint draws and the check box's own text; the drawn
                // title follows on the next paint.
                text = value;
                this.checkBox.Text = text;
            }
        }

        /// <summary>
        /// Returns the width of str in F when B is true, otherwise its height, measured with a
        /// Graphics created for this control; OnPaint calls it twice per paint, once for each
        /// dimension.
        /// </summary>
        private float GetTextSize(string str, Font F, bool B)
        {
            Graphics g = this.CreateGraphics();
            string TempChar = str;
            SizeF s = g.MeasureString(TempChar, F);
            float wide = s.Width;
            float high = s.Height;
            if (B) return wide;
            else return high;
        }


        private void Redraw(Graphics g)
        {

            
        }

        /// <summary>
        /// Clears the given GroupBox to its back color, then traces from (10, h/2) left to the
        /// corner, down, across the bottom, up the right side and back left to 14 + check box
        /// width, leaving a top gap for the check box. BackColor is written back with the value it
        /// had on entry.
        /// </summary>
        public static void Paint(System.Drawing.Graphics g, GroupBox grp, CheckBox chk)
        {
            Color gcolor = grp.BackColor;

            g.Clear(grp.BackColor);

            PointF[] myPoints = new PointF[6];
            myPoints[0] = new PointF(10, chk.Height / 2);
            myPoints[1] = new PointF(0, chk.Height / 2);
            myPoints[2] = new PointF(0, grp.Height - 1);
            myPoints[3] = new PointF(grp.Width - 1, grp.Height - 1);
            myPoints[4] = new PointF(grp.Width - 1, chk.Height / 2);
            myPoints[5] = new PointF(14 + chk.Width, chk.Height / 2);

            g.DrawLines(System.Drawing.Pens.LightGray, myPoints);
            grp.BackColor = gcolor;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The frame starts 3 pixels in and at half the check box height. For a 200x100 panel
            // with the 14-pixel box, RectGroup is (3, 7, 193, 89), so the bottom edge lands at y =
            // 89 + 7 = 96.
            RectGroup = new Rectangle(3, checkBox.Height / 2, this.Width - 7, this.Height - checkBox.Height / 2 - 4);

            Rectangle TitleRect = new Rectangle();
            if (this.text != "")
            {
                Title = text;
                TitleHeight = GetTextSize(Title, this.Font, false);
                TitleWidth = GetTextSize(Title, this.Font, true);
                // The title starts right of the check box (10 + 15 = 25 at the default size) and
                // is centred on the 14-pixel box row; the int cast truncates the difference before
                // halving.
                TitleRect.Location = new System.Drawing.Point(10 + checkBox.Width, (int)(checkBox.Height - TitleHeight) / 2);
                TitleRect.Width = (int)TitleWidth;
                TitleRect.Height = (int)TitleHeight;

                // Six points trace an open outline: a stub at x = 10, the left side, the bottom,
                // the right side, then back to 14 + check box width + title width. With the
                // example above and a 40-pixel title, the top gap runs from x = 10 to x = 69.
                PointF[] myPoints = new PointF[6];
                myPoints[0] = new PointF(10, checkBox.Height / 2);
                myPoints[1] = new PointF(RectGroup.Location.X, checkBox.Height / 2);
                myPoints[2] = new PointF(RectGroup.Location.X, RectGroup.Height + checkBox.Height / 2);
                myPoints[3] = new PointF(RectGroup.Location.X + RectGroup.Width, RectGroup.Height + checkBox.Height / 2);
                myPoints[4] = new PointF(RectGroup.Location.X + RectGroup.Width, checkBox.Height / 2);
                myPoints[5] = new PointF(14 + checkBox.Width + TitleWidth, checkBox.Height / 2);

                e.Graphics.DrawLines(System.Drawing.Pens.LightGray, myPoints);
                // The title is drawn after the frame, so it sits over the gap in the top line.
                e.Graphics.DrawString(Title, this.Font, new SolidBrush(this.FColor), TitleRect.Location);
                
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The signature matches EventHandler, so CheckedChanged subscribers receive the inner
        /// CheckBox as sender.
        /// </summary>
        public delegate void CheckChangedDelegate(object sender, EventArgs e);

        #endregion
    }
}
