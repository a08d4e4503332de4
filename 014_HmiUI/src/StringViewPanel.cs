/*
 * A user control that shows a string in a hand-painted label and swaps in a text box for editing.
 * Text arrives through TxtShown, SetText or SetViewPanel; style and border come from SetViewPanel,
 * SetFontStyle and SetBorderStyle, and each ends by repainting the label. Each label paint fills a
 * background for white text, draws the border, recomputes scrollbar visibility from the measured
 * text, then draws the text, offset by startPt on any axis whose scrollbar is visible. Clicking
 * the label opens the editor; focus loss or Ctrl+S copies the edit back and raises ValueUpdated if
 * it changed. txtFont is assigned only by SetViewPanel and SetFontStyle.
 */
using Hmi.BaseTool;
using System.ComponentModel;
using Hmi.Core.Tool;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Hmi.BaseTool.EventArg;
using Hmi.Project.Units.Style;

namespace Hmi.UI
{
    public partial class StringViewPanel : UserControl
    {
        public delegate void ValueChanged(object sender, EventArgs e);
        public event ValueChanged ValueUpdated;
        public event EventHandler<StringEventArgs> TxtShownChanged;
        [Browsable(false)]
        public bool CanInput
        {
            // Write-only; LblView_DoubleClick checks txtView.Enabled to decide whether editing may
            // start.
            set { txtView.Enabled = value; }
        }

        private string txtShown = string.Empty;
        public string TxtShown
        {
            get { return txtShown; }
            set
            {
                // The evaluator returns "\r\n" for every match, so "a\nb\r\nc" becomes
                // "a\r\nb\r\nc".
                txtShown = Regex.Replace(value, @"\r?\n", newLineSymbolLinux);
                if (!acceptReturns)
                {
                    // With returns disallowed every CR and LF is dropped, so "a\r\nb" becomes
                    // "ab".
                    txtShown = txtShown.Replace("\r", "")?.Replace("\n", "");
                }
                // Raised on every assignment, even when the value is unchanged.
                TxtShownChanged?.Invoke(this, new StringEventArgs(txtShown));
            }
        }

        private bool acceptReturns = true;
        [Browsable(false)]
        public bool AcceptReturns
        {
            get { return acceptReturns; }
            set { acceptReturns = value; }
        }

        /// <summary>
        /// Assigned in the constructor before any text is set through TxtShown.
        /// </summary>
        private MatchEvaluator newLineSymbolLinux;

        private StringStyle stringStyle = new StringStyle();
        private Font txtFont;

        private BorderStyles borderStyle = new BorderStyles();

        private Point startPt = Point.Empty;
        public StringViewPanel()
        {
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            newLineSymbolLinux = m => "\r\n";
            lblView.Paint += LblView_Paint;
            // A single click opens the editor.
            lblView.Click += LblView_DoubleClick;
            txtView.KeyDown += TxtView_KeyDown;
            // Replacing Enter with '\0' keeps the multiline box from inserting a line break when
            // returns are disallowed.
            txtView.KeyPress += (sender, e) => { if (!acceptReturns && e.KeyChar == '\r') e.KeyChar = '\0'; };
            txtView.LostFocus += TxtView_LostFocus;
            lblView.MouseWheel += LblView_MouseWheel;
            // Fixed light-gray outline of the whole control, separate from the configurable
            // borderStyle drawn inside the label.
            Paint += (sender, e) =>
            {
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                    Color.LightGray, ButtonBorderStyle.Solid);
            };
        }

        /// <summary>
        /// The font always uses 12 points, whatever stringStyle.Fonts.Size holds; isInput true
        /// disables the text box, so editing is possible only when it is false.
        /// </summary>
        public void SetViewPanel(string text, StringStyle css = null,
            BorderStyles border = null, bool isInput = false)
        {
            TxtShown = text;
            stringStyle = css ?? new StringStyle();
            txtFont = new Font(FontManager.GetFontName(stringStyle.Fonts.Name), 12f, stringStyle.Style);
            borderStyle = border ?? new BorderStyles();
            txtView.Enabled = !isInput;
            lblView.Refresh();
        }

        public void SetText(string text)
        {
            // Without a current HMIApp.Ins.CurObvitec the text is left unchanged.
            if (HMIApp.Ins.CurObvitec == null) return;
            var str = new System.Text.StringBuilder();
            if (text != null && !string.IsNullOrEmpty(text))
            {
                using (var g = CreateGraphics())
                {
                    // Each element is one source line with its trailing CR removed.
                    var strs = text.Split('\n').Select(n => n.Trim('\r')).ToArray();
                    int height = HmiRenderHelper.GetHeight(g, stringStyle.Fonts.Name, (int)stringStyle.Fonts.Size);
                    // Line budget from canvas height minus 10: CtxHeight 490 and a line height of
                    // 20 give 24 lines.
                    int linesCount = (HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.CtxHeight - 10) / height;
                    for (var i = 0; i < strs.Length; i++)
                    {
                        // Wraps the line in place to the canvas width minus 10 by inserting LF
                        // characters.
                        RealText(g, ref strs[i], stringStyle.Fonts.Name, stringStyle.Fonts.Size,
                            HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.CtxWidth - 10);
                        var subStrs = strs[i].Split('\n');
                        for (var j = 0; j < subStrs.Length; j++)
                        {
                            // The very last piece gets no trailing LF, so no empty line is added
                            // at the end.
                            if (i == strs.Length - 1 && j == subStrs.Length - 1)
                            {
                                str.Append(subStrs[j]);
                            }
                            else
                            {
                                str.AppendFormat("{0}\n", subStrs[j]);
                            }
                            // The counter drops after the line is appended, so with a budget of 24
                            // the 25th line is kept before the warning appears and the loop stops.
                            if (--linesCount < 0)
                            {
                                MessageBox.Show($"{LanguageHelper.Ins.GetValueFromText("字符串尺寸超过绘制界面尺寸")}\r\n{LanguageHelper.Ins.GetValueFromText("超出部分将被剪切")}", LanguageHelper.Ins.GetValueFromText("警告"), MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                                break;
                            }
                        }
                        // Also leaves the outer loop once the budget is used up.
                        if (linesCount < 0) break;
                    }
                    // The setter turns the joined LF breaks back into CRLF.
                    TxtShown = str.ToString();
                }
            }
            else
            {
                TxtShown = string.Empty;
            }
            lblView.Refresh();
        }

        /// <summary>
        /// Lower-case style words are removed from the font name: Bold gives "bold", so "Arial
        /// bold" becomes "Arial". The match is case-sensitive, so "Arial Bold" is left as is.
        /// </summary>
        public void SetFontStyle(StringStyle css)
        {
            stringStyle = css;
            var fontName = css.Fonts.Name;
            if (css.Style != FontStyle.Regular)
            {
                var str = css.Style.ToString().Split(',');
                foreach (var s in str)
                {
                    fontName = fontName.Replace(s.ToLower(), "");
                }
                fontName = fontName.TrimEnd();
            }
            txtFont = new Font(FontManager.GetFontName(fontName), 12f, css.Style);
            lblView.Refresh();
        }

        public void SetBorderStyle(BorderStyles border)
        {
            borderStyle = border;
            lblView.Refresh();
        }

        /// <summary>
        /// Estimates an average character width and inserts LF every countPer characters; the "+ i"
        /// skips the LFs already inserted. A 25-character text measuring 250 in width 100 gives
        /// ratio 10, countPer 10 and count 2, so LFs go at 10 and 21, leaving pieces of 10, 10 and
        /// 5.
        /// </summary>
        private void RealText(Graphics g, ref string text, string fontName, float fontSize, int width)
        {
            if (string.IsNullOrEmpty(text)) return;
            var length = text.Length;
            var current = HmiRenderHelper.GetWidth(g, text, fontName, fontSize);
            var ratio = (float)current / length;
            var countPer = (int)(width / ratio);
            var count = length / countPer;
            for (var i = 0; i < count; i++)
            {
                text = text.Insert(countPer * (i + 1) + i, "\n");
            }
        }

        /// <summary>
        /// A pen is centred on the rectangle edge, so insetting by half the pen size keeps the
        /// stroke inside: size 4 moves X and Y by 2 and shrinks width and height by 4.
        /// </summary>
        private void DrawBorder(Graphics g, BorderStyles border, Rectangle rect)
        {
            if (border == null || border.Size == 0) return;
            rect.X += border.Size / 2;
            rect.Y += border.Size / 2;
            rect.Width -= border.Size;
            rect.Height -= border.Size;
            var color = ConvertHelper.IntToColor(border.Colors);
            var pen = new Pen(color, border.Size) { DashStyle = (DashStyle)border.Style };
            g.DrawRectangle(pen, rect);
        }

        /// <summary>
        /// Align holds the horizontal choice in Align / 4 and the vertical one in Align % 4. After
        /// the XOR, raw 1 maps to a fixed pad (1 px horizontally, 3 px vertically), raw 0 to half
        /// the free space and raw 2 or 3 to all of it. With width 100 and text 40, raw 0 adds 30
        /// and raw 2 adds 60.
        /// </summary>
        private void DrawString(Graphics g, string text, StringStyle css, Rectangle rect)
        {
            if (string.IsNullOrEmpty(text) || css == null) return;
            rect.X += borderStyle.Size;
            rect.Y += borderStyle.Size;
            rect.Width -= borderStyle.Size * 2;
            rect.Height -= borderStyle.Size * 2;
            var textSize = TextRenderer.MeasureText(text, txtFont);
            // When scrolling horizontally, X is replaced outright by the non-positive scroll
            // offset, border inset included.
            if (hScrollBar.Visible) { rect.X = startPt.X; }
            else
            {
                var hAlign = css.Align / 4;
                if (hAlign != 2) hAlign ^= 1;
                rect.X += hAlign != 0 ? (rect.Width - textSize.Width) / (3 - hAlign) : 1;
            }
            if (vScrollBar.Visible) { rect.Y = startPt.Y; }
            else
            {
                var vAlign = css.Align % 4;
                if (vAlign != 2) vAlign ^= 1;
                rect.Y += vAlign != 0 ? (rect.Height - textSize.Height) / (3 - vAlign) : 3;
            }
            TextRenderer.DrawText(g, text, txtFont, rect.Location, ConvertHelper.IntToColor(css.Colors),
                TextFormatFlags.NoPrefix);
        }

        /// <summary>
        /// Runs on every label paint. If the text is wider than the label, the horizontal bar shows
        /// and the vertical bar shows only if the text is taller than the space left above it. If
        /// it is wider only than the label minus the vertical bar, both bars show together when the
        /// text is taller than the label. Visible bars get Maximum set to the text size plus 9;
        /// hidden bars are reset to 0.
        /// </summary>
        private void SetScrollBar()
        {
            vScrollBar.SmallChange = 10;
            hScrollBar.SmallChange = 10;
            using (var graphics = lblView.CreateGraphics())
            {
                var textSize = graphics.MeasureString(txtShown, txtFont);
                if (textSize.Width > lblView.ClientRectangle.Width)
                {
                    hScrollBar.Visible = true;
                    vScrollBar.Visible = textSize.Height > lblView.ClientRectangle.Height - hScrollBar.Height;
                }
                else if (textSize.Width > lblView.ClientRectangle.Width - vScrollBar.Width)
                {
                    hScrollBar.Visible = textSize.Height > lblView.ClientRectangle.Height;
                    vScrollBar.Visible = textSize.Height > lblView.ClientRectangle.Height;
                }
                else
                {
                    hScrollBar.Visible = false;
                    vScrollBar.Visible = textSize.Height > lblView.ClientRectangle.Height;
                }
                if (hScrollBar.Visible) { hScrollBar.Maximum = (int)textSize.Width + 9; }
                else { hScrollBar.Value = 0; }
                if (vScrollBar.Visible) { vScrollBar.Maximum = (int)textSize.Height + 9; }
                else { vScrollBar.Value = 0; }
            }
        }

        private void LblView_Paint(object sender, PaintEventArgs e)
        {
            // White text gets a black background so it stays readable.
            if (stringStyle.Colors == ConvertHelper.ColorToInt(Color.White)) e.Graphics.FillRectangle(Brushes.Black, lblView.ClientRectangle);
            DrawBorder(e.Graphics, borderStyle, lblView.ClientRectangle);
            SetScrollBar();
            DrawString(e.Graphics, txtShown, stringStyle, lblView.ClientRectangle);
        }

        /// <summary>
        /// A disabled text box shows a localized notice and keeps the label view.
        /// </summary>
        private void LblView_DoubleClick(object sender, EventArgs e)
        {
            if (!txtView.Enabled)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("当前模式无法使用输入功能"),
                    LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            txtView.Text = txtShown;
            txtView.Font = txtFont;
            // Puts the caret at the end and scrolls it into view.
            txtView.Select(txtShown.Length, 0);
            txtView.ScrollToCaret();
            hScrollBar.Visible = false;
            vScrollBar.Visible = false;
            lblView.Visible = false;
            txtView.Visible = true;
            txtView.Focus();
        }

        private void TxtView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.S)
            {
                // Ctrl+S commits the edit exactly as losing focus does.
                TxtView_LostFocus(sender, EventArgs.Empty);
            }
        }

        private void TxtView_LostFocus(object sender, EventArgs e)
        {
            // Writes the field directly, bypassing the setter, so no newline normalisation or
            // TxtShownChanged happens; ValueUpdated is raised only when the text differs.
            if (txtShown != txtView.Text)
            {
                txtShown = txtView.Text;
                lblView.Refresh();
                ValueUpdated?.Invoke(sender, e);
            }
            txtView.Visible = false;
            lblView.Visible = true;
        }

        private void HScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // The negated scroll value becomes the X origin in DrawString, shifting the text left.
            startPt.X = -1 * e.NewValue;
            lblView.Refresh();
        }

        private void VScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            startPt.Y = -1 * e.NewValue;
            lblView.Refresh();
        }

        /// <summary>
        /// Moves the vertical bar by 10 per wheel notch, clamped to its range. Setting Value in
        /// code does not raise Scroll, so startPt is updated here. While the bar is hidden,
        /// DrawString ignores the offset and the next SetScrollBar resets Value to 0.
        /// </summary>
        private void LblView_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                var value = vScrollBar.Value - 10;
                if (value < vScrollBar.Minimum) { vScrollBar.Value = vScrollBar.Minimum; }
                else { vScrollBar.Value = value; }
            }
            else if (e.Delta < 0)
            {
                var value = vScrollBar.Value + 10;
                if (value > vScrollBar.Maximum) { vScrollBar.Value = vScrollBar.Maximum; }
                else { vScrollBar.Value = value; }
            }
            startPt.Y = -1 * vScrollBar.Value;
            lblView.Refresh();
        }
    }
}
