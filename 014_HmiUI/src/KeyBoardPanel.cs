/*
 * Lets the user configure the popup keypad of an input element: whether a keypad pops up, which
 * keypad window it uses, where it aligns, and whether upper and lower limits show. The constructor
 * collects candidate keypad windows from the project, keeping the user and system windows that
 * pass CanUsedAsKeypad. LoadKeyBoardPanel copies an InputMethod into the controls and binds the
 * combo to those windows. GetKeyBoardProperty writes the controls back into an InputMethod and
 * records the window's use. The limit checkbox and the keypad choice are kept consistent through
 * window names ending in "UL": with limits shown the keypad must be such a window, and without
 * them it must not be.
 */
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Res;
using Hmi.Project.Units;
using Hmi.Project.Units.Comm;
using Hmi.OBVITEC.Core.Shape;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.UI
{
    /// <summary>
    /// 输入元素的键盘显示页面对象
    /// </summary>
    public class KeyBoardPanel : UserControl
    {
        // 当前键盘的选择状态
        public delegate void KeyBoardHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised after the keypad selection or the enable checkbox changes, passing the sender and
        /// arguments of the control event that triggered it.
        /// </summary>
        public KeyBoardHandler KeyBoardUsedChanged;

        /// <summary>
        /// Candidate keypad windows in combo order. It stays null if no project is open when the
        /// panel is built, and LoadKeyBoardPanel replaces it with a filtered subset.
        /// </summary>
        private List<HMIWindow> hmiWindows;
        private Rectangle ctrlRect;

        private IContainer components = null;
        private TableLayoutPanel tlpKeyboard;
        private CheckBox chkPadUsed;
        private Label lblKeypadId;
        private ComboBox cmbKeypadId;
        private ComboBoxExAlignStyle cmbKeypadPos;
        private Label lblKeypadPos;
        private CheckBox chkLmtDisplay;

        /// <summary>
        /// 是否显示上下限（模型内部）
        /// </summary>
        [Category("外观")]
        [Description("显示上下限值")]
        [Browsable(true)]
        public bool UpperAndLowerLimitDisplayed { get; set; }

        /// <summary>
        /// 键盘显示页面对象
        /// </summary>
        public KeyBoardPanel()
        {
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);

            // Runs after InitializeComponent and only fills hmiWindows; binding to the combo
            // happens in LoadKeyBoardPanel.
            InitialKeyBoardPanel();

            this.Load += new EventHandler(this.KeyBoardPanel_Load);
            this.chkPadUsed.CheckedChanged += new EventHandler(this.ChkPadUsed_CheckedChanged);
            this.chkLmtDisplay.CheckedChanged += new EventHandler(this.ChkLmtDisplay_CheckedChanged);
            this.tlpKeyboard.CellPaint += new TableLayoutCellPaintEventHandler(this.TlpKeyBoard_CellPaint);
        }

        /// <summary>
        /// 键盘启用状态
        /// </summary>
        public bool Used
        {
            get { return chkPadUsed.Checked; }
        }

        /// <summary>
        /// 返回所选键盘窗口编号，未选择时返回 -1
        /// </summary>
        public int UsedWinNo
        {
            get 
            {
                // SelectedValue is the bound window's WinId once LoadKeyBoardPanel has set
                // ValueMember; before that, or with no selection, the result is -1.
                if (cmbKeypadId?.SelectedValue != null && int.TryParse(cmbKeypadId.SelectedValue.ToString(), out var winNo))
                {
                    return winNo;
                }
                return -1;
            }
        }

        /// <summary>
        /// 加载新建的键盘显示页面
        /// </summary>
        public void LoadKeyBoardPanel(InputMethod method, int x, int y, int width, int height, int type = 0)
        {
            // KeypadSrc is inverted: 0 means the popup keyboard is enabled and any nonzero value
            // disables it.
            chkPadUsed.Checked = !Convert.ToBoolean(method.KeypadSrc);
            chkLmtDisplay.Checked = method.LimitValShown;
            // hmiWindows is reassigned to the filtered list, so a later call filters the already
            // narrowed list rather than the full one. Type 1 keeps only windows whose name
            // contains "Asc", and other types drop them.
            if (type == 1)
            {
                hmiWindows = hmiWindows.FindAll(t => t.WinName.Contains("Asc"));
            }
            else
            {
                hmiWindows = hmiWindows.FindAll(t => !t.WinName.Contains("Asc"));
            }

            cmbKeypadId.ValueMember = "WinId";
            // Binding replaces the fixed entries added in InitializeComponent.
            cmbKeypadId.DataSource = hmiWindows;
            cmbKeypadId.DisplayMember = "WinName";

            // Subscribed after binding, so the selection change caused by binding itself shows no
            // message; each call adds another subscription.
            cmbKeypadId.SelectedIndexChanged += CmbKeypadId_SelectedIndexChanged;
            var keyIndex = hmiWindows.FindIndex(t => t.WinId == method.KeypadRes.KeyPadIdx);
            // A stored KeyPadIdx that is not among the filtered windows leaves the combo at
            // whatever binding selected.
            if (keyIndex > -1 && keyIndex < cmbKeypadId.Items.Count)
            {
                cmbKeypadId.SelectedIndex = keyIndex;
            }
            // Called directly because setting Checked above raises CheckedChanged only when the
            // value changes, so the keypad is reconciled with the limit setting here in every
            // case.
            ChkLmtDisplay_CheckedChanged(chkLmtDisplay, System.EventArgs.Empty);

            ctrlRect = new Rectangle(x, y, width, height);
            cmbKeypadPos.SetAlign(method.KeypadRes.KeypadAlign);
        }

        /// <summary>
        /// 重新编辑读取键盘显示页面
        /// </summary>
        public void GetKeyBoardProperty(InputMethod method, string ctrlName, int winNo)
        {
            // Inverse of the mapping in LoadKeyBoardPanel: checked gives 0 and unchecked gives 1.
            method.KeypadSrc = Convert.ToInt32(!chkPadUsed.Checked);
            method.LimitValShown = chkLmtDisplay.Checked;
            method.KeypadRes = new KeyboardRes()
            {
                KeyPadIdx = cmbKeypadId.SelectedValue != null ? Convert.ToInt32(cmbKeypadId.SelectedValue) : -1,
                KeypadAlign = cmbKeypadPos.GetAlign()
            };

            // Registers the control as a user of the chosen window even when the keyboard is
            // disabled or the index is -1.
            ProjectControl.Instance.ProjectPagesControl.AddWinUsedCtrl(method.KeypadRes.KeyPadIdx, ctrlName, winNo);
        }

        private void InitialKeyBoardPanel()
        {
            if (UIHelper.Ins.Project != null)
            {
                hmiWindows = new List<HMIWindow>();

                // User windows come first and system windows after them. This order is
                // the combo order and decides which window the "first UL" fallbacks pick.
                var win2s = ProjectControl.Instance.ProjectPagesControl.GetWindow(ProjectPages.PageType.UserWindow);
                foreach (var win in win2s)
                {
                    if (!CanUsedAsKeypad(win))
                    {
                        continue;
                    }
                    hmiWindows.Add(win);
                }

                var win5s = ProjectControl.Instance.ProjectPagesControl.GetWindow(ProjectPages.PageType.SysWindow);
                foreach (var win in win5s)
                {
                    if (!CanUsedAsKeypad(win))
                    {
                        continue;
                    }
                    hmiWindows.Add(win);
                }

                // Logs the WinIds of the accepted windows, separated by commas.
                LoggingService.Info(string.Join(", ", hmiWindows.Select(t => t.WinId)));
            }
        }

        /// <summary>
        /// Overload used for candidate windows, which must carry the keypad flag.
        /// </summary>
        private bool CanUsedAsKeypad(HMIWindow win)
        {
            return CanUsedAsKeypad(win, true);
        }

        /// <summary>
        /// requireKeypadFlag is true for a candidate window and false for its top and bottom
        /// template windows.
        /// </summary>
        private bool CanUsedAsKeypad(HMIWindow win, bool requireKeypadFlag)
        {
            // Keypad windows must be flagged UsedAsKeypad; template windows need not be. A null window never qualifies.
            if (win == null || (requireKeypadFlag && !win.UsedAsKeypad))
            {
                return false;
            }

            // 条件 1内部有相机或视频元素，不可使用
            var haveCustomShape = win.shapes
                .Find(shape =>
                {
                    // Controls placed directly inside a UnionShape are checked as well as
                    // top-level controls.
                    if (shape is UnionShape unionShape)
                    {
                        foreach (var subShape in unionShape.shapes)
                        {
                            if (subShape is BaseSelectedControl sub
                            && (sub.CtrlType == "CameraPlayerControl"
                                || sub.CtrlType == "VideoPlayerControl"))
                            {
                                return true;
                            }
                        }
                    }
                    else if (shape is BaseSelectedControl basic)
                    {
                        if (basic.CtrlType == "CameraPlayerControl"
                                || basic.CtrlType == "VideoPlayerControl")
                        {
                            return true;
                        }
                    }

                    return false;
                });
            if (haveCustomShape != null)
            {
                return false;
            }

            // 条件2 父子窗口关系不能带有视频元素
            if (win.Tempelement.TopWinId > 0)
            {
                // A positive TopWinId names a template window shown with this one; it is checked
                // by the same rules without the keypad flag, and an id that resolves to no window
                // is ignored.
                var topWin = ProjectControl.Instance.ProjectPagesControl
                .GetWindowByNo(win.Tempelement.TopWinId);
                if (topWin != null)
                {
                    if (!CanUsedAsKeypad(topWin, false))
                    {
                        return false;
                    }
                }
            }
            if (win.Tempelement.BottomWinId > 0)
            {
                // The bottom template window is checked the same way as the top one.
                var bottomWin = ProjectControl.Instance.ProjectPagesControl
                .GetWindowByNo(win.Tempelement.BottomWinId);
                if (bottomWin != null)
                {
                    if (!CanUsedAsKeypad(bottomWin, false))
                        return false;
                }
            }

            return true;
        }

        // 页面加载时，根据当前元素属性调整控件状态
        private void KeyBoardPanel_Load(object sender, EventArgs e)
        {
            this.chkLmtDisplay.Visible = this.UpperAndLowerLimitDisplayed;
            // Passes the combo's width as the panel height.
            this.cmbKeypadPos.SetPanelHeight(cmbKeypadPos.Width);
        }

        // 选择键盘，键盘须与上下限显示设置一致
        private void CmbKeypadId_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also stops the re-entry that happens when a correction below assigns -1 because no
            // window matches.
            if (cmbKeypadId.SelectedIndex < 0 || cmbKeypadId.SelectedIndex >= cmbKeypadId.Items.Count) return;

            if (chkLmtDisplay.Checked && !cmbKeypadId.Text.EndsWith("UL"))
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("无法使用没有上下限的键盘"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Takes the first window whose name ends in "UL". FindIndex gives -1 when none
                // exists, which clears the selection, and the assignment re-enters this handler.
                cmbKeypadId.SelectedIndex = hmiWindows.FindIndex(t => t.WinName.EndsWith("UL"));
            }
            else if (!chkLmtDisplay.Checked && cmbKeypadId.Text.Contains("UL"))
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("无法使用带有上下限的键盘"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Falls back to the first window whose name ends in none of "UL", "U" or "L". For
                // example, with windows "Num UL", "Num U" and "Num" it picks index 2. If every
                // name has such an ending, the rejected choice stays selected.
                for (int i = 0; i < hmiWindows.Count; i++)
                {
                    if (!hmiWindows[i].WinName.EndsWith("UL") && !hmiWindows[i].WinName.EndsWith("U") && !hmiWindows[i].WinName.EndsWith("L"))
                    {
                        cmbKeypadId.SelectedIndex = i;
                        break;
                    }
                }
            }

            // When a correction above re-entered this handler, listeners are notified twice.
            KeyBoardUsedChanged?.Invoke(sender, e);
        }

        // 启用键盘页面更新
        private void ChkPadUsed_CheckedChanged(object sender, EventArgs e)
        {
            // The limit checkbox appears only when the keyboard is enabled and the host element
            // supports limit display.
            this.chkLmtDisplay.Visible = chkPadUsed.Checked && this.UpperAndLowerLimitDisplayed;
            this.lblKeypadId.Visible = chkPadUsed.Checked;
            this.cmbKeypadId.Visible = chkPadUsed.Checked;
            this.lblKeypadPos.Visible = chkPadUsed.Checked;
            this.cmbKeypadPos.Visible = chkPadUsed.Checked;

            KeyBoardUsedChanged?.Invoke(sender, e);
        }

        // 修改上下限显示属性同步更新键盘
        private void ChkLmtDisplay_CheckedChanged(object sender, EventArgs e)
        {
            // Applies the same corrections as the selection handler but without a message; the
            // assignments still raise SelectedIndexChanged once that handler is subscribed.
            if (chkLmtDisplay.Checked && !cmbKeypadId.Text.EndsWith("UL"))
            {
                cmbKeypadId.SelectedIndex = hmiWindows.FindIndex(t => t.WinName.EndsWith("UL"));
            }
            else if (!chkLmtDisplay.Checked && cmbKeypadId.Text.Contains("UL"))
            {
                for (int i = 0; i < hmiWindows.Count; i++)
                {
                    if (!hmiWindows[i].WinName.EndsWith("UL") && !hmiWindows[i].WinName.EndsWith("U") && !hmiWindows[i].WinName.EndsWith("L"))
                    {
                        cmbKeypadId.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        private void TlpKeyBoard_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Draws a gray separator along the top of row 2, the keypad-number row, only while the
            // keyboard is enabled. The line is inset 20 pixels at the left of the first column and
            // at the right of the last, matching the checkboxes' 20-pixel left margin.
            if (e.Row == 2 && chkPadUsed.Checked)
            {
                var upperPoint = new Point(e.CellBounds.Left, e.CellBounds.Top);
                var lowerPoint = new Point(e.CellBounds.Right, e.CellBounds.Top);
                if (e.Column == 0) upperPoint.X += 20;
                if (e.Column == tlpKeyboard.ColumnCount - 1) lowerPoint.X -= 20;
                e.Graphics.DrawLine(Pens.Gray, upperPoint, lowerPoint);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Columns are 119, 83 and 193 pixels wide, with the last taking the rest. Rows are 28
        /// pixels, then a filler, then two 32-pixel rows for the keypad number and position. The
        /// keyboard checkbox starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tlpKeyboard = new TableLayoutPanel();
            this.chkPadUsed = new CheckBox();
            this.lblKeypadId = new Label();
            this.cmbKeypadId = new ComboBox();
            this.cmbKeypadPos = new ComboBoxExAlignStyle(this.components);
            this.lblKeypadPos = new Label();
            this.chkLmtDisplay = new CheckBox();
            this.tlpKeyboard.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpKeyboard
            // 
            this.tlpKeyboard.ColumnCount = 4;
            this.tlpKeyboard.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 119F));
            this.tlpKeyboard.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 83F));
            this.tlpKeyboard.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 193F));
            this.tlpKeyboard.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpKeyboard.Controls.Add(this.chkPadUsed, 0, 0);
            this.tlpKeyboard.Controls.Add(this.lblKeypadId, 0, 2);
            this.tlpKeyboard.Controls.Add(this.cmbKeypadId, 1, 2);
            this.tlpKeyboard.Controls.Add(this.cmbKeypadPos, 2, 3);
            this.tlpKeyboard.Controls.Add(this.lblKeypadPos, 0, 3);
            this.tlpKeyboard.Controls.Add(this.chkLmtDisplay, 0, 1);
            this.tlpKeyboard.Dock = DockStyle.Fill;
            this.tlpKeyboard.Location = new Point(0, 0);
            this.tlpKeyboard.Name = "tlpKeyboard";
            this.tlpKeyboard.RowCount = 4;
            this.tlpKeyboard.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tlpKeyboard.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpKeyboard.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.tlpKeyboard.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.tlpKeyboard.Size = new Size(480, 120);
            this.tlpKeyboard.TabIndex = 3;
            // 
            // chkPadUsed
            // 
            this.chkPadUsed.Anchor = AnchorStyles.Left;
            this.chkPadUsed.AutoSize = true;
            this.chkPadUsed.Checked = true;
            this.chkPadUsed.CheckState = CheckState.Checked;
            this.tlpKeyboard.SetColumnSpan(this.chkPadUsed, 2);
            this.chkPadUsed.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.chkPadUsed.Location = new Point(20, 4);
            this.chkPadUsed.Margin = new Padding(20, 4, 3, 3);
            this.chkPadUsed.Name = "chkPadUsed";
            this.chkPadUsed.Size = new Size(99, 21);
            this.chkPadUsed.TabIndex = 0;
            this.chkPadUsed.Text = "启用弹出键盘";
            this.chkPadUsed.UseVisualStyleBackColor = true;
            // 
            // lblKeypadId
            // 
            this.lblKeypadId.Anchor = AnchorStyles.Right;
            this.lblKeypadId.AutoSize = true;
            this.lblKeypadId.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblKeypadId.Location = new Point(60, 66);
            this.lblKeypadId.Margin = new Padding(3, 6, 3, 0);
            this.lblKeypadId.Name = "lblKeypadId";
            this.lblKeypadId.Size = new Size(56, 17);
            this.lblKeypadId.TabIndex = 3;
            this.lblKeypadId.Text = "键盘编号";
            this.lblKeypadId.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbKeypadId
            // 
            this.cmbKeypadId.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right));
            this.tlpKeyboard.SetColumnSpan(this.cmbKeypadId, 2);
            this.cmbKeypadId.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbKeypadId.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbKeypadId.FormattingEnabled = true;
            this.cmbKeypadId.Items.AddRange(new object[] {
            "50. KeyPad 1 - Integer",
            "51. KeyPad 2 - Integer",
            "52. KeyPad 3 - Integer",
            "53. KeyPad 4 - Integer",
            "54. KeyPad 5 - Integer",
            "55. KeyPad 6 - Integer",
            "56. KeyPad 7 - Hex",
            "57. KeyPan 8 - Floating"});
            this.cmbKeypadId.Location = new Point(122, 62);
            this.cmbKeypadId.Margin = new Padding(3, 3, 3, 1);
            this.cmbKeypadId.Name = "cmbKeypadId";
            this.cmbKeypadId.Size = new Size(270, 25);
            this.cmbKeypadId.TabIndex = 4;
            // 
            // cmbKeypadPos
            // 
            this.cmbKeypadPos.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.cmbKeypadPos.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbKeypadPos.FormattingEnabled = true;
            this.cmbKeypadPos.Location = new Point(205, 92);
            this.cmbKeypadPos.Name = "cmbKeypadPos";
            this.cmbKeypadPos.Size = new Size(187, 23);
            this.cmbKeypadPos.TabIndex = 8;
            // 
            // lblKeypadPos
            // 
            this.lblKeypadPos.Anchor = AnchorStyles.Right;
            this.lblKeypadPos.AutoSize = true;
            this.tlpKeyboard.SetColumnSpan(this.lblKeypadPos, 2);
            this.lblKeypadPos.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblKeypadPos.Location = new Point(119, 95);
            this.lblKeypadPos.Name = "lblKeypadPos";
            this.lblKeypadPos.Size = new Size(80, 17);
            this.lblKeypadPos.TabIndex = 5;
            this.lblKeypadPos.Text = "键盘弹出位置";
            this.lblKeypadPos.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // chkLmtDisplay
            // 
            this.chkLmtDisplay.Anchor = AnchorStyles.Left;
            this.chkLmtDisplay.AutoSize = true;
            this.tlpKeyboard.SetColumnSpan(this.chkLmtDisplay, 2);
            this.chkLmtDisplay.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.chkLmtDisplay.Location = new Point(20, 32);
            this.chkLmtDisplay.Margin = new Padding(20, 4, 3, 3);
            this.chkLmtDisplay.Name = "chkLmtDisplay";
            this.chkLmtDisplay.Size = new Size(99, 21);
            this.chkLmtDisplay.TabIndex = 9;
            this.chkLmtDisplay.Text = "显示上下限值";
            this.chkLmtDisplay.UseVisualStyleBackColor = true;
            // 
            // KeyBoardPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tlpKeyboard);
            this.Name = "KeyBoardPanel";
            this.Size = new Size(480, 120);
            this.tlpKeyboard.ResumeLayout(false);
            this.tlpKeyboard.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
