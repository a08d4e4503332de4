/*
 * A TextBox that paints a hint over itself while it is empty and not focused. The hint comes from
 * TxtMark, which starts as a translation looked up through LanguageHelper. It is drawn in WndProc
 * right after the native paint message is handled, because the native control does its own
 * painting.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Hmi.BaseTool;

namespace Hmi.UI.CustomControls
{
    public class XJTextBox : TextBox
    {
        private const int WM_PAINT = 0x000F;

        /// <summary>
        /// 私有变量，存放文本框提示文本
        /// </summary>
        private string txtMark = LanguageHelper.Ins.GetValueFromText("请输入...");

        private System.ComponentModel.IContainer components = null;
        public XJTextBox()
        {
            this.InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        [Category("自定义")]
        [Description("文本框中的提示文字")]
        [DefaultValue("请输入...")]
        [Browsable(true)]
        public string TxtMark
        {
            get
            {
                return txtMark;
            }
            set
            {
                txtMark = value;
                // Invalidate triggers a WM_PAINT, so the new hint replaces the old one at once.
                this.Invalidate();
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // Runs after the base paint so the hint lands on top of the native drawing. A focused
            // box, any typed text or an empty hint leaves the native rendering as it is.
            if (m.Msg == WM_PAINT && !this.Focused && this.TextLength == 0 && txtMark.Length > 0)
            {
                // EndEllipsis shortens a hint that is wider than the box; NoPrefix keeps '&'
                // literal instead of treating it as an underline marker.
                TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding;
                using (Graphics g = this.CreateGraphics())
                {
                    var rc = this.ClientRectangle;
                    rc.Offset(4, 1);//对文本中的提示文字的位置进行了偏移
                    TextRenderer.DrawText(g, this.txtMark,
                        new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic),
                        rc, System.Drawing.Color.Pink, flags);
                }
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
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }

}
