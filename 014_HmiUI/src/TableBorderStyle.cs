/*
 * Lets the user pick a border dash style and colour, and keeps them together with a size and an
 * alpha value. Values come in through SetBorderProperty, which fills the fields and the two combo
 * boxes. User changes in either combo box write back to the fields and raise a specific event and
 * then the general BorderValueUpdatedEvent. GetBorderProperty packs the fields into a BorderStyles
 * model, and DrawBorder strokes a rectangle with them. Style decides whether the two panels sit
 * side by side or stacked, and that layout is applied during painting.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Hmi.UI
{
    public class TableBorderStyle : UserControl
    {
        private Label lblBorderStyle;
        private ComboBox cmbStyle;
        private Panel panel1;
        private Label lblBorderColor;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbColorBorder;
        private Panel panel2;
        /// <summary>
        /// Chooses the panel layout used in OnPaint.
        /// </summary>
        public enum Type
        {
            LeftRight = 0, //左右样式
            TopBottom, //上下样式
        }
        /// <summary>
        /// Pen width for DrawBorder. It is changed only by SetBorderProperty, and a value of 0
        /// makes DrawBorder draw nothing.
        /// </summary>
        int borderSize = 1;
        /// <summary>
        /// Index into the cmbStyle items: 0 is solid and 1 to 4 are dashed patterns. Any value
        /// outside 1 to 4 leaves the pen solid.
        /// </summary>
        int borderStyle = 0;
        Color borderColor = Color.Black;
        /// <summary>
        /// Carried from SetBorderProperty to GetBorderProperty and not used in drawing.
        /// </summary>
        int borderAlpha = 0;

        private Type style = Type.LeftRight;
        /// <summary>
        /// 样式
        /// </summary>
        [System.ComponentModel.Description("样式"), System.ComponentModel.Category("自定义")]
        public Type Style
        {
            get { return style; }
            set
            {
                this.style = value;
                // Refresh forces a repaint so OnPaint moves panel2 to match the new layout.
                this.Refresh();
            }
        }

        public TableBorderStyle()
        {
            InitializeComponent();
            // Applied after InitializeComponent so the designer-created child controls already
            // exist when the language is set.
            Hmi.BaseTool.LanguageHelper.Ins.SetControlLaunguage(this);
            this.Load += new System.EventHandler(this.BorderStylePanel_Load);
        }

        private void BorderStylePanel_Load(object sender, System.EventArgs e)
        {
            // An index at or beyond the item count falls back to the first item, the solid line.
            // Setting Text selects the matching item, and if the index changes,
            // SelectedIndexChanged fires and the change events are raised.
            if (cmbStyle.Items.Count > borderStyle)
                cmbStyle.Text = cmbStyle.Items[borderStyle].ToString();
            else
                cmbStyle.Text = cmbStyle.Items[0].ToString();
            cmbColorBorder.Color = borderColor;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Style == Type.LeftRight)
            {
                // The designer puts panel2 at (212,0). After a switch from TopBottom, panel2 sits
                // at (0,35), so X is 0 and it moves to 0 + 212 = 212, beside panel1.
                if (panel2.Location.X == 0)
                {
                    panel2.Location = new Point(panel1.Location.X + panel2.Width, 0);
                }
            }
            else
            {
                // Stacked layout: panel2 moves below panel1, to (0, 0 + 35) = (0,35). The Y check
                // keeps an already moved panel in place.
                if (panel2.Location.Y == 0)
                {
                    panel2.Location = new Point(0, panel1.Location.Y + panel1.Height);
                }
            }
        }

        public int GetBorderSize() { return borderSize; }
        public int GetBorderStyle() { return borderStyle; }
        /// <summary>
        /// The colour is stored as an int in the model, and SetBorderProperty turns it back with
        /// IntToColor.
        /// </summary>
        public int GetBorderColor() { return Hmi.BaseTool.ConvertHelper.ColorToInt(borderColor); }

        public Hmi.Project.Units.Style.BorderStyles GetBorderProperty()
        {
            Hmi.Project.Units.Style.BorderStyles model = new Hmi.Project.Units.Style.BorderStyles()
            {
                Size = borderSize,
                Style = borderStyle,
                Colors = GetBorderColor(),
                Alpha = borderAlpha,
            };
            return model;
        }

        public void SetBorderProperty(Hmi.Project.Units.Style.BorderStyles borStyle)
        {
            borderSize = borStyle.Size;
            borderStyle = borStyle.Style;
            borderColor = Hmi.BaseTool.ConvertHelper.IntToColor(borStyle.Colors);
            borderAlpha = borStyle.Alpha;
            // Same fallback as on Load. It keeps the combo box showing a valid item even when the
            // model's style index is too large.
            if (cmbStyle.Items.Count > borderStyle)
                cmbStyle.Text = cmbStyle.Items[borderStyle].ToString();
            else
                cmbStyle.Text = cmbStyle.Items[0].ToString();
            cmbColorBorder.Color = borderColor;
        }

        public void DrawBorder(Graphics g, int x, int y, int width, int height)
        {
            if (this.borderSize == 0) return;

            Rectangle rect = new Rectangle(x, y, width, height);
            Pen pen = new Pen(borderColor, borderSize);
            // Example: borderStyle 2 with size 3 gives a 3-pixel dotted outline.
            switch (borderStyle)
            {
                case 1:
                    pen.DashStyle = DashStyle.Dash;
                    break;
                case 2:
                    pen.DashStyle = DashStyle.Dot;
                    break;
                case 3:
                    pen.DashStyle = DashStyle.DashDot;
                    break;
                case 4:
                    pen.DashStyle = DashStyle.DashDotDot;
                    break;
            }
            g.DrawRectangle(pen, rect);
        }
        private void CmbStyle_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The selected index becomes the style code that DrawBorder switches on.
            this.borderStyle = cmbStyle.SelectedIndex;
            if (BorderStyleChangedEvent != null)
                BorderStyleChangedEvent(sender, e);
            // The specific event is raised first, then the general update event, for any listener
            // that only needs to know that something changed.
            if (BorderValueUpdatedEvent != null)
                BorderValueUpdatedEvent(sender, e);
        }

        private void CmbColorBorder_SelectedColorChanged(object sender, System.EventArgs e)
        {
            // The picked colour is stored directly, and GetBorderColor converts it when the model
            // is built.
            this.borderColor = cmbColorBorder.Color;
            if (BorderColorChangedEvent != null)
                BorderColorChangedEvent(sender, e);
            if (BorderValueUpdatedEvent != null)
                BorderValueUpdatedEvent(sender, e);
        }
        /// <summary>
        /// Raised after either a style change or a colour change.
        /// </summary>
        public event ValueChangedDelegate BorderValueUpdatedEvent;
        public delegate void ValueChangedDelegate(object sender, System.EventArgs e);

        public event ValueChangedDelegate BorderStyleChangedEvent;
        public event ValueChangedDelegate BorderColorChangedEvent;
        #region 设计器生成代码

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only disposes the container when one exists; it is null unless designer components
            // were added to it.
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
            this.lblBorderStyle = new System.Windows.Forms.Label();
            this.cmbStyle = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblBorderColor = new System.Windows.Forms.Label();
            this.cmbColorBorder = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblBorderStyle
            // 
            this.lblBorderStyle.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblBorderStyle.AutoSize = true;
            this.lblBorderStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblBorderStyle.Location = new System.Drawing.Point(17, 9);
            this.lblBorderStyle.Name = "lblBorderStyle";
            this.lblBorderStyle.Size = new System.Drawing.Size(32, 17);
            this.lblBorderStyle.TabIndex = 32;
            this.lblBorderStyle.Text = "样式";
            // 
            // cmbStyle
            // 
            this.cmbStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cmbStyle.FormattingEnabled = true;
            this.cmbStyle.Items.AddRange(new object[] {
            " _________________",
            " __  __  __  __  __  __",
            " .  .  .  .  .  .  .  .  .  .  .  .  .",
            " __  .  __  .  __  .  __  .  ",
            " __  .  .  __  .  .  __  .  .  "});
            this.cmbStyle.Location = new System.Drawing.Point(54, 5);
            this.cmbStyle.Name = "cmbStyle";
            this.cmbStyle.Size = new System.Drawing.Size(135, 25);
            this.cmbStyle.TabIndex = 33;
            this.cmbStyle.SelectedIndexChanged += new System.EventHandler(this.CmbStyle_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbStyle);
            this.panel1.Controls.Add(this.lblBorderStyle);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(212, 35);
            this.panel1.TabIndex = 34;
            // 
            // lblBorderColor
            // 
            this.lblBorderColor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblBorderColor.AutoSize = true;
            this.lblBorderColor.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblBorderColor.Location = new System.Drawing.Point(17, 9);
            this.lblBorderColor.Name = "lblBorderColor";
            this.lblBorderColor.Size = new System.Drawing.Size(32, 17);
            this.lblBorderColor.TabIndex = 28;
            this.lblBorderColor.Text = "颜色";
            // 
            // cmbColorBorder
            // 
            this.cmbColorBorder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbColorBorder.Color = System.Drawing.Color.Black;
            this.cmbColorBorder.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbColorBorder.DropDownHeight = 1;
            this.cmbColorBorder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColorBorder.DropDownWidth = 1;
            this.cmbColorBorder.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cmbColorBorder.FormattingEnabled = true;
            this.cmbColorBorder.IntegralHeight = false;
            this.cmbColorBorder.ItemHeight = 16;
            this.cmbColorBorder.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.cmbColorBorder.Location = new System.Drawing.Point(54, 6);
            this.cmbColorBorder.Name = "cmbColorBorder";
            this.cmbColorBorder.Size = new System.Drawing.Size(135, 22);
            this.cmbColorBorder.TabIndex = 29;
            this.cmbColorBorder.SelectedColorChanged += new System.EventHandler(this.CmbColorBorder_SelectedColorChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmbColorBorder);
            this.panel2.Controls.Add(this.lblBorderColor);
            this.panel2.Location = new System.Drawing.Point(212, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(212, 35);
            this.panel2.TabIndex = 35;
            // 
            // TableBorderStyle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "TableBorderStyle";
            this.Size = new System.Drawing.Size(424, 35);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
