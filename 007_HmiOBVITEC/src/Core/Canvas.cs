/*
 * A double-buffered user control that lets a subscriber take over the arrow keys and takes focus
 * on any mouse press, so key input reaches it after a click.
 */
using Hmi.OBVITEC.Core.Comm;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.OBVITEC.Core
{
    /// <summary>
    /// 画布控件，绘制和鼠标键盘都交给CanvasKernel
    /// </summary>
    public class Canvas : UserControl
    {
        public delegate bool ProcessCmdKeyHandler(ref Message msg, Keys keyData);

        /// <summary>
        /// 方向键等命令键，返回true表示已处理
        /// </summary>
        public event ProcessCmdKeyHandler ProcessCmdKeyEvent;

        public CanvasConfig Config { get; set; }

        /// <summary>
        /// 鼠标所在的画布原始坐标
        /// </summary>
        public Point CursorPoint { get; set; }

        public float Zoom { get; set; } = 1f;

        public Canvas()
        {
            this.DoubleBuffered = true;
            // UserPaint with AllPaintingInWmPaint skips separate background erasing, which
            // together with double buffering avoids flicker; Selectable lets the control take
            // focus.
            this.SetStyle(ControlStyles.Selectable | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only the four arrow keys go to the event; with no subscriber, or for any other key,
            // normal processing runs.
            if (ProcessCmdKeyEvent != null && (keyData == Keys.Up || keyData == Keys.Down || keyData == Keys.Left || keyData == Keys.Right))
            {
                return ProcessCmdKeyEvent(ref msg, keyData);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Focus is taken before the base handler raises MouseDown, so later key presses reach
            // this control.
            this.Focus();
            base.OnMouseDown(e);
        }
    }
}
