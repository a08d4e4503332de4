/*
 * Edits a border's thickness, dash style, color and alpha, and converts them to and from a
 * BorderStyles value. The size list is a List<int> rebuilt whenever Minimum or Maximum changes.
 * Style entries are the indices 0 to 4, each cast directly to a DashStyle. Both combo boxes are
 * owner-drawn with a sample line, and the size preview uses the selected dash style, so a style
 * change repaints the size box. Each user edit raises its own specific event and then the general
 * BorderValueChanged, while PanelStyle rearranges the same controls in the table layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Units.Style;

namespace Hmi.UI
{
    public partial class BorderStylePanel : UserControl
    {
        /// <summary>
        /// Layout choices for the table; each value maps to one Build method through
        /// RebuildControl.
        /// </summary>
        public enum BorderStylePanelEnum
        {
            Default,
            Horizontal,//所有边框设置在同一行显示
            Vertical,//边框设置逐行垂直显示
        }

        public event EventHandler BorderValueChanged;//修改参数，包括Colors、Size和Alpha

        public event EventHandler BorderSizeChanged;//修改边框大小
        public event EventHandler BorderStyleChanged;//修改边框样式:Dash、Dot

        public event EventHandler BorderColorChanged;//修改边框颜色
        public event EventHandler BorderAlphaChanged;//修改边框透明度

        /// <summary>
        /// Starts as Default, but the designer's initial layout is used until PanelStyle is first
        /// assigned.
        /// </summary>
        private BorderStylePanelEnum panelStyle = BorderStylePanelEnum.Default;

        /// <summary>
        /// Assigning the property immediately clears the table and re-adds the controls in the
        /// chosen arrangement.
        /// </summary>
        [Category("外观")]
        [Browsable(true)]
        public BorderStylePanelEnum PanelStyle
        {
            get
            {
                return panelStyle;
            }
            set
            {
                panelStyle = value;
                RebuildControl(panelStyle);
            }
        }

        private bool shownSize = true;

        [Category("外观")]
        [Browsable(true)]
        public bool ShownSize
        {
            get { return shownSize; }
            set { shownSize = value; }
        }

        /// <summary>
        /// Lower bound of the size list. Negative values are ignored, and raising it past Maximum
        /// pushes Maximum up: with Maximum 10, setting 12 gives Maximum 13 and the list 12, 13.
        /// </summary>
        private int minimum = 0;
        public int Minimum
        {
            get { return minimum; }
            set
            {
                if (value < 0) return;

                minimum = value;

                if (maximum < minimum)
                {
                    maximum = minimum + 1;
                }

                // The count is maximum - minimum + 1, so both ends are included; 0 and 10 give 11
                // entries.
                cmbSize.DataSource = Enumerable.Range(minimum, maximum - minimum + 1).ToList();
            }
        }
        private int maximum = 10;
        /// <summary>
        /// Upper bound of the size list. Values below 1 are ignored, and dropping it under Minimum
        /// pulls Minimum down: with Minimum 5, setting 3 gives Minimum 2 and the list 2, 3.
        /// </summary>
        public int Maximum
        {
            get { return maximum; }
            set
            {
                if (value < 1) return;

                maximum = value;

                if (maximum < minimum)
                {
                    minimum = maximum - 1;
                }

                cmbSize.DataSource = Enumerable.Range(minimum, maximum - minimum + 1).ToList();
            }
        }

        /// <summary>
        /// Hidden from the property grid because it reads and writes the live combo box selection.
        /// </summary>
        [Browsable(false)]
        public int BorderSize
        {
            get
            {
                int result;
                // Parses the displayed text rather than SelectedItem, and falls back to 0 when the
                // text is not a number.
                return int.TryParse(cmbSize.Text, out result) ? result : 0;
            }
            set
            {
                // The cast holds because every DataSource assignment in this class uses ToList on
                // an int range.
                var list = cmbSize.DataSource as List<int>;
                var select = list.FindIndex(t => t == value);

                // A value outside the current range is ignored and the selection stays as it was;
                // a valid one goes through the size handler like a user pick.
                if (select >= 0)
                {
                    cmbSize.SelectedIndex = select;
                }
            }
        }

        public BorderStylePanel()
        {
            InitializeComponent();

            LanguageHelper.Ins.SetControlLaunguage(this);

            this.Load += BorderStylePanel_Load;

            // With the defaults 0 and 10 this fills the list with 0 through 10.
            cmbSize.DataSource = Enumerable.Range(minimum, maximum + minimum + 1).ToList();

            // Five entries, 0 to 4, whose index is cast straight to DashStyle (Solid, Dash, Dot,
            // DashDot, DashDotDot).
            cmbStyle.DataSource = Enumerable.Range(0, 5).ToList();

            // The designer sets both boxes to owner-draw modes, so without these handlers their
            // items would not be painted.
            cmbSize.DrawItem += CmbSize_DrawItem;
            cmbStyle.DrawItem += CmbStyle_DrawItem;
        }

        #region 自定义事件
        /// <summary>
        /// Loads a stored border into the controls. The size, style and color handlers are detached
        /// first so loading does not raise the change events, and they are reattached at the end.
        /// </summary>
        public void SetBorderProperty(BorderStyles style)
        {
            cmbSize.SelectedIndexChanged -= CmbSize_SelectedIndexChanged;
            cmbStyle.SelectedIndexChanged -= CmbStyle_SelectedIndexChanged;
            cmbColor.SelectedColorChanged -= CmbColorBorder_SelectedColorChanged;

            // On a DropDownList box, setting Text selects the item whose text matches the stored
            // size.
            cmbSize.Text = style.Size.ToString();

            // SelectedItem is a boxed int, so Equals(0) is true only for size 0. A border of width
            // 0 greys out the style and color controls.
            lblStyle.Enabled = !cmbSize.SelectedItem.Equals(0);
            cmbStyle.Enabled = !cmbSize.SelectedItem.Equals(0);
            lblColor.Enabled = !cmbSize.SelectedItem.Equals(0);
            cmbColor.Enabled = !cmbSize.SelectedItem.Equals(0);

            // A stored style outside 0 to 4 leaves the current style selection unchanged.
            if (style.Style >= 0 && style.Style < cmbStyle.Items.Count)
                cmbStyle.SelectedIndex = style.Style;

            cmbColor.Color = ConvertHelper.IntToColor(style.Colors);
            // The alpha handler stays attached here, so a different alpha raises
            // BorderAlphaChanged and BorderValueChanged. TrackBar.Value throws for values outside
            // 0 to 255.
            trackBarAlpha.Value = style.Alpha;

            cmbSize.SelectedIndexChanged += CmbSize_SelectedIndexChanged;
            cmbStyle.SelectedIndexChanged += CmbStyle_SelectedIndexChanged;
            cmbColor.SelectedColorChanged += CmbColorBorder_SelectedColorChanged;
        }

        /// <summary>
        /// Builds a new BorderStyles from the current selections. A null size item converts to 0,
        /// and no style selection gives Style -1.
        /// </summary>
        public BorderStyles GetBorderProperty()
        {
            BorderStyles style = new BorderStyles
            {
                Size = Convert.ToInt32(cmbSize.SelectedItem),
                Style = cmbStyle.SelectedIndex,
                Colors = ConvertHelper.ColorToInt(cmbColor.Color),
                Alpha = trackBarAlpha.Value,
            };

            return style;
        }

        #region 重绘界面

        private void RebuildControl(BorderStylePanelEnum style)
        {
            switch (style)
            {
                case BorderStylePanelEnum.Default:
                    BuildDefaultStyle();
                    break;
                case BorderStylePanelEnum.Horizontal:
                    BuildHorizontalStyle();
                    break;
                case BorderStylePanelEnum.Vertical:
                    BuildVerticalStyle();
                    break;
            }
        }

        /// <summary>
        /// 边框设置分两行显示。
        /// 边框大小， 边框样式
        /// 边框颜色， 边框透明度
        /// </summary>
        private void BuildDefaultStyle()
        {
            // Two rows: a fixed 25-pixel row for size and style, and a second row that takes the
            // rest of the height for color and alpha.
            this.tlpBorder.RowStyles.Clear();
            this.tlpBorder.RowStyles.Add(new RowStyle(SizeType.Absolute, 25));
            this.tlpBorder.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

            this.tlpBorder.ColumnStyles.Clear();
            this.tlpBorder.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 45));
            this.tlpBorder.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 145));
            this.tlpBorder.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 96));
            this.tlpBorder.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
            this.tlpBorder.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

            // Controls.Clear only detaches the controls, so the same instances can be re-added at
            // their new cells.
            this.tlpBorder.Controls.Clear();

            this.tlpBorder.Controls.Add(this.lblSize, 0, 0);
            this.tlpBorder.Controls.Add(this.cmbSize, 1, 0);
            this.tlpBorder.Controls.Add(this.lblStyle, 2, 0);
            this.tlpBorder.Controls.Add(this.cmbStyle, 3, 0);

            this.tlpBorder.Controls.Add(this.lblColor, 0, 1);
            this.tlpBorder.Controls.Add(this.cmbColor, 1, 1);
            this.tlpBorder.Controls.Add(this.lblAlpha, 2, 1);
            this.tlpBorder.Controls.Add(this.trackBarAlpha, 3, 1);
        }

        /// <summary>
        /// 边框设置在同一行显示
        /// </summary>
        private void BuildHorizontalStyle()
        {
            // A single row holding three label/box pairs. The alpha label and slider are not
            // re-added, so they do not appear in this layout.
            this.tlpBorder.RowStyles.Clear();
            this.tlpBorder.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

            this.tlpBorder.ColumnStyles.Clear();
            // AutoSize columns ignore the width given here and size themselves to their content.
            this.tlpBorder.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize, 35));
            this.tlpBorder.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize, 145));

            this.tlpBorder.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50));
            this.tlpBorder.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 145));
            this.tlpBorder.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50));
            this.tlpBorder.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
            this.tlpBorder.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

            this.tlpBorder.Controls.Clear();

            this.tlpBorder.Controls.Add(this.lblSize, 0, 0);
            this.tlpBorder.Controls.Add(this.cmbSize, 1, 0);

            this.tlpBorder.Controls.Add(this.lblStyle, 2, 0);
            this.tlpBorder.Controls.Add(this.cmbStyle, 3, 0);

            this.tlpBorder.Controls.Add(this.lblColor, 4, 0);
            this.tlpBorder.Controls.Add(this.cmbColor, 5, 0);
        }

        /// <summary>
        /// 边框设置逐行垂直显示
        /// </summary>
        private void BuildVerticalStyle()
        {
            // Four rows give each label/control pair its own row, with a 35-pixel label column and
            // the controls filling the remaining width.
            this.tlpBorder.RowStyles.Clear();
            this.tlpBorder.RowStyles.Add(new RowStyle(SizeType.AutoSize, 25));
            this.tlpBorder.RowStyles.Add(new RowStyle(SizeType.Absolute, 25));
            this.tlpBorder.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
            this.tlpBorder.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

            this.tlpBorder.ColumnStyles.Clear();
            this.tlpBorder.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 35));
            this.tlpBorder.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

            this.tlpBorder.Controls.Clear();

            this.tlpBorder.Controls.Add(this.lblSize, 0, 0);
            this.tlpBorder.Controls.Add(this.cmbSize, 1, 0);

            this.tlpBorder.Controls.Add(this.lblStyle, 0, 1);
            this.tlpBorder.Controls.Add(this.cmbStyle, 1, 1);

            this.tlpBorder.Controls.Add(this.lblColor, 0, 2);
            this.tlpBorder.Controls.Add(this.cmbColor, 1, 2);

            this.tlpBorder.Controls.Add(this.lblAlpha, 0, 3);
            this.tlpBorder.Controls.Add(this.trackBarAlpha, 1, 3);
        }
        #endregion

        #endregion

        /// <summary>
        /// 控件加载
        /// </summary>
        private void BorderStylePanel_Load(object sender, EventArgs e)
        {
        }

        #region Event

        /// <summary>
        /// 边框大小改变
        /// </summary>
        private void CmbSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Replacing the DataSource can briefly leave no selection, so the handler stops here
            // instead of comparing null.
            if (cmbSize.SelectedItem == null) return;

            lblStyle.Enabled = !cmbSize.SelectedItem.Equals(0);
            cmbStyle.Enabled = !cmbSize.SelectedItem.Equals(0);

            lblColor.Enabled = !cmbSize.SelectedItem.Equals(0);
            cmbColor.Enabled = !cmbSize.SelectedItem.Equals(0);

            // The specific event is raised first and the general BorderValueChanged second. The
            // other three handlers follow the same order.
            BorderSizeChanged?.Invoke(sender, e);
            BorderValueChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// 边框样式改变
        /// </summary>
        private void CmbStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores the -1 index that appears while the box has no selection.
            if (cmbStyle.SelectedIndex < 0) return;
            if (!(cmbStyle.SelectedIndex < cmbStyle.Items.Count)) return;

            // Size items are drawn with the selected dash style, so the size box must be repainted
            // to show the new pattern.
            cmbSize.Refresh();

            BorderStyleChanged?.Invoke(sender, e);
            BorderValueChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// 边框颜色改变
        /// </summary>
        private void CmbColorBorder_SelectedColorChanged(object sender, EventArgs e)
        {
            // Only forwards the color change; enabling for width 0 is handled by the size logic.
            BorderColorChanged?.Invoke(sender, e);
            BorderValueChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// 边框透明度值改变
        /// </summary>
        private void TkbAlpha_ValueChanged(object sender, EventArgs e)
        {
            // Fires both the specific alpha event and the general event, including when
            // SetBorderProperty sets the slider.
            BorderAlphaChanged?.Invoke(sender, e);
            BorderValueChanged?.Invoke(sender, e);
        }


        /// <summary>
        /// 绘制边框大小
        /// </summary>
        private void CmbSize_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The box calls DrawItem with index -1 when it has no item to paint, for example an
            // empty edit area.
            if (e.Index == -1) return;

            Brush brush = Brushes.DarkGray;

            //选中
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);

                brush = Brushes.White;
            }
            //未选中
            else
            {
                e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds);
            }

            // The item is the size value itself, which becomes the pen width in pixels.
            Int16 size = Convert.ToInt16(cmbSize.Items[e.Index]);

            // Width 0 cannot be shown as a line, so a localized text label is drawn centred in the
            // item instead.
            if(size == 0)
            {
                StringFormat stringFormat = new StringFormat
                {
                    Alignment = StringAlignment.Center,
                    LineAlignment = StringAlignment.Center,
                };

                e.Graphics.DrawString(LanguageHelper.Ins.GetValueFromText("无边框"), new Font("微软雅黑", 9), brush, e.Bounds, stringFormat);
                return;
            }

            // The preview pen takes its dash pattern from the style box, which keeps the size list
            // in line with the chosen style.
            Pen pen = new Pen(Color.Black, size)
            {
                DashStyle = (DashStyle)cmbStyle.SelectedIndex,
            };

            // Draws a horizontal line across the item, inset 5 pixels on each side at half the
            // item height. For bounds X 0 and width 128 with ItemHeight 16, it runs from x 5 to
            // 123 at Y + 8.
            e.Graphics.DrawLine(pen, e.Bounds.X + 5, e.Bounds.Y + cmbSize.ItemHeight / 2, e.Bounds.X + e.Bounds.Width - 5, e.Bounds.Y + cmbSize.ItemHeight / 2);
        }

        /// <summary>
        /// 绘制边框样式
        /// </summary>
        private void CmbStyle_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Only indices 0 to 4 are drawn, matching the five entries and the first five
            // DashStyle values.
            if (e.Index < 0) return;
            if (!(e.Index < 5)) return;

            //选中
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
            //未选中
            else
                e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds);

            // A fixed 2-pixel pen whose dash style comes from the item's own index, so each entry
            // previews its pattern.
            Pen pen = new Pen(Color.Black, 2)
            {
                DashStyle = (DashStyle)e.Index,
            };

            e.Graphics.DrawLine(pen, e.Bounds.X + 5, e.Bounds.Y + cmbStyle.ItemHeight / 2, e.Bounds.X + e.Bounds.Width - 5, e.Bounds.Y + cmbStyle.ItemHeight / 2);
        }
        #endregion
    }
}
