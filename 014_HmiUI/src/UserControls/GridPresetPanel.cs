/*
 * Keeps a grid-line border choice (outer frame, inner lines, horizontal lines, vertical lines) as
 * the highlight state of the buttons created in InitializeComponent, and exposes it as flags and
 * as a GridStyleEnum value. A button counts as selected when its BackColor equals
 * SystemColors.Highlight and as cleared when it equals SystemColors.Window, and every getter reads
 * that colour back. The All and None buttons only set or clear the other four and never change
 * colour themselves. Clicks and LoadGridPreset both go through BtnBorder_Click, which updates the
 * colours and then raises SelectedStyleChanged. Each button's Paint handler draws one image from
 * imgList on top of its normal look.
 */
using Hmi.Project.Enums;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Hmi.BaseTool;

namespace Hmi.UI.UserControls
{
    /// <summary>
    /// 表格线预置组件
    /// </summary>
    public partial class GridPresetPanel : UserControl
    {
        /// <summary>
        /// Raised after every pass through BtnBorder_Click, including each click replayed by
        /// LoadGridPreset, so a host that subscribes may be notified several times during one load.
        /// </summary>
        public GridStyleUpdated SelectedStyleChanged;
        public bool IsFrameUsed
        {
            get => btnBorderOuter.BackColor == SystemColors.Highlight;
        }
        /// <summary>
        /// This is also true when Inner is selected, because selecting Inner lights Horizontal and
        /// Vertical as well.
        /// </summary>
        public bool IsHorizontalUsed
        {
            get => btnBorderHorizontal.BackColor == SystemColors.Highlight;
        }
        public bool IsVerticalUsed
        {
            get => btnBorderVertical.BackColor == SystemColors.Highlight;
        }
        public GridStyleEnum GridStyle
        {
            get
            {
                // Inner lines win over the single-direction flags, and Horizontal and Vertical
                // never combine here. The click rules light Inner whenever both are lit, so that
                // case reports Inner. For example, Outer plus Horizontal gives Outer |
                // Horizontal.
                GridStyleEnum style = 0;
                //外边框
                if (btnBorderOuter.BackColor == SystemColors.Highlight)
                    style |= GridStyleEnum.Outer;
                //内边框
                if (btnBorderInner.BackColor == SystemColors.Highlight)
                    style |= GridStyleEnum.Inner;
                else if (btnBorderHorizontal.BackColor == SystemColors.Highlight)
                    style |= GridStyleEnum.Horizontal;
                else if (btnBorderVertical.BackColor == SystemColors.Highlight)
                    style |= GridStyleEnum.Vertical;

                return style;
            }
        }
        public GridPresetPanel()
        {
            InitializeComponent();
            // This runs after InitializeComponent, so the buttons it may touch already exist.
            LanguageHelper.Ins.SetControlLaunguage(this);

            // All six buttons share one click handler, which tells them apart by their Name
            // property.
            btnBorderAll.Click += BtnBorder_Click;
            btnBorderNone.Click += BtnBorder_Click;
            btnBorderOuter.Click += BtnBorder_Click;
            btnBorderHorizontal.Click += BtnBorder_Click;
            btnBorderInner.Click += BtnBorder_Click;
            btnBorderVertical.Click += BtnBorder_Click;

            // Each button gets its own Paint handler so it can draw a fixed image index from
            // imgList.
            btnBorderAll.Paint += BtnBorderAll_Paint;
            btnBorderNone.Paint += BtnBorderNone_Paint;
            btnBorderOuter.Paint += BtnBorderOuter_Paint;
            btnBorderInner.Paint += BtnBorderInner_Paint;
            btnBorderHorizontal.Paint += BtnBorderHorizontal_Paint;
            btnBorderVertical.Paint += BtnBorderVertical_Paint;
        }
        /// <summary>
        /// 加载格线预置样式
        /// </summary>
        public void LoadGridPreset(GridStyleEnum style)
        {
            // The enum's text form lists one name per set flag, separated by commas; a value that
            // matches no name comes out as a number.
            string[] deStyleStrs = style.ToString().Split(',');
            // Clearing the four toggles first makes every replayed click below start from the
            // cleared state.
            btnBorderOuter.BackColor = SystemColors.Window;
            btnBorderHorizontal.BackColor = SystemColors.Window;
            btnBorderInner.BackColor = SystemColors.Window;
            btnBorderVertical.BackColor = SystemColors.Window;
            foreach(var styleStr in deStyleStrs)
            {
                // Parts that do not parse are skipped without any click.
                if (Enum.TryParse(styleStr, out GridStyleEnum deStyle))
                {
                    // Each replayed click runs the same toggle logic as a user click, starting
                    // from all buttons cleared, and the host is notified once per name.
                    switch (deStyle)
                    {
                        // This case only matches when the enum has a single member whose value is
                        // exactly Inner | Outer (All), so that its name appears in the text.
                        case GridStyleEnum.Inner | GridStyleEnum.Outer:
                            BtnBorder_Click(btnBorderAll, EventArgs.Empty);
                            break;
                        case GridStyleEnum.Outer:
                            BtnBorder_Click(btnBorderOuter, EventArgs.Empty);
                            break;
                        case GridStyleEnum.Inner:
                            BtnBorder_Click(btnBorderInner, EventArgs.Empty);
                            break;
                        case GridStyleEnum.Horizontal:
                            BtnBorder_Click(btnBorderHorizontal, EventArgs.Empty);
                            break;
                        case GridStyleEnum.Vertical:
                            BtnBorder_Click(btnBorderVertical, EventArgs.Empty);
                            break;
                        // Any parsed value not listed above, such as a plain number, is replayed
                        // as a click on None and clears all four toggles.
                        default:
                            BtnBorder_Click(btnBorderNone, EventArgs.Empty);
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Outer switches only its own state. Inner switches itself together with Horizontal and
        /// Vertical. Horizontal and Vertical each switch themselves, light Inner when the other one
        /// is already lit, and clear Inner when switched off. For example, clicking Horizontal and
        /// then Vertical leaves Horizontal, Vertical and Inner lit, and GridStyle then reports
        /// Inner.
        /// </summary>
        private void BtnBorder_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            // Cases match the Name strings set in the designer, so a renamed button would fall
            // through with no state change but would still raise the event.
            switch (btn.Name)
            {
                case "btnBorderAll":
                    btnBorderOuter.BackColor = SystemColors.Highlight;
                    btnBorderHorizontal.BackColor = SystemColors.Highlight;
                    btnBorderInner.BackColor = SystemColors.Highlight;
                    btnBorderVertical.BackColor = SystemColors.Highlight;
                    break;
                case "btnBorderNone":
                    btnBorderOuter.BackColor = SystemColors.Window;
                    btnBorderHorizontal.BackColor = SystemColors.Window;
                    btnBorderInner.BackColor = SystemColors.Window;
                    btnBorderVertical.BackColor = SystemColors.Window;
                    break;
                case "btnBorderOuter":
                    // Any colour other than Window counts as lit here and is turned back to
                    // Window.
                    if(btnBorderOuter.BackColor == SystemColors.Window)
                        btnBorderOuter.BackColor = SystemColors.Highlight;
                    else
                        btnBorderOuter.BackColor = SystemColors.Window;
                    break;
                case "btnBorderInner":
                    if(btnBorderInner.BackColor == SystemColors.Window)
                    {
                        btnBorderInner.BackColor = SystemColors.Highlight;
                        btnBorderHorizontal.BackColor = SystemColors.Highlight;
                        btnBorderVertical.BackColor = SystemColors.Highlight;
                    }  
                    else
                    {
                        btnBorderInner.BackColor = SystemColors.Window;
                        btnBorderHorizontal.BackColor = SystemColors.Window;
                        btnBorderVertical.BackColor = SystemColors.Window;
                    }
                    break;
                case "btnBorderHorizontal":
                    if (btnBorderHorizontal.BackColor == SystemColors.Window)
                    {
                        btnBorderHorizontal.BackColor = SystemColors.Highlight;
                        if (btnBorderVertical.BackColor == SystemColors.Highlight)
                            btnBorderInner.BackColor = SystemColors.Highlight;
                    }
                    else
                    {
                        // Switching off one direction also clears Inner, while the other direction
                        // stays lit.
                        btnBorderHorizontal.BackColor = SystemColors.Window;
                        btnBorderInner.BackColor = SystemColors.Window;
                    }     
                    break;
                case "btnBorderVertical":
                    if (btnBorderVertical.BackColor == SystemColors.Window)
                    {
                        btnBorderVertical.BackColor = SystemColors.Highlight;
                        if (btnBorderHorizontal.BackColor == SystemColors.Highlight)
                            btnBorderInner.BackColor = SystemColors.Highlight;
                    }
                    else
                    {
                        btnBorderVertical.BackColor = SystemColors.Window;
                        btnBorderInner.BackColor = SystemColors.Window;
                    }  
                    break;
            }
            // The event receives the same EventArgs that came in, which is EventArgs.Empty when
            // LoadGridPreset replays a click.
            SelectedStyleChanged?.Invoke(this, e);
        }
        /// <summary>
        /// Draws one imgList image at offset (1, 1) with anti-aliasing, over what the button has
        /// already painted. An index outside the list draws nothing.
        /// </summary>
        private void BtnPaint(Graphics g, int index)
        {
            if (index < 0 || index >= imgList.Images.Count)
                return;
            Image img = imgList.Images[index];
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.DrawImage(img, new Point(1, 1));
        }
        /// <summary>
        /// Indices 0 to 5 follow the order of the key names set on imgList in the designer.
        /// </summary>
        private void BtnBorderAll_Paint(object sender, PaintEventArgs e)
        {
            BtnPaint(e.Graphics, 0);
        }

        private void BtnBorderNone_Paint(object sender, PaintEventArgs e)
        {
            BtnPaint(e.Graphics, 1);
        }

        private void BtnBorderOuter_Paint(object sender, PaintEventArgs e)
        {
            BtnPaint(e.Graphics, 2);
        }

        private void BtnBorderInner_Paint(object sender, PaintEventArgs e)
        {
            BtnPaint(e.Graphics, 3);
        }

        private void BtnBorderHorizontal_Paint(object sender, PaintEventArgs e)
        {
            BtnPaint(e.Graphics, 4);
        }

        private void BtnBorderVertical_Paint(object sender, PaintEventArgs e)
        {
            BtnPaint(e.Graphics, 5);
        }

        /// <summary>
        /// Signature of SelectedStyleChanged, shaped like a standard EventHandler.
        /// </summary>
        public delegate void GridStyleUpdated(object sender, EventArgs e);
    }
}
