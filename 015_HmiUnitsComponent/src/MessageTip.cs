/*
 * Shows a borderless, topmost, info-coloured window at the cursor, sized to its padded label, and
 * closes it with a one-shot Windows Forms timer.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.Units.Component
{
    /// <summary>
    /// 短暂提示：在鼠标处显示一行文字，delay 毫秒后自行关闭；wait 为真时等它关闭再返回
    /// </summary>
    public static class MessageTip
    {
        public static void Show(string text, Control owner = null, bool wait = false, int delay = 1500)
        {
            Form tip = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                StartPosition = FormStartPosition.Manual,
                ShowInTaskbar = false,
                TopMost = true,
                BackColor = SystemColors.Info,
                Location = Cursor.Position,
            };
            Label label = new Label { AutoSize = true, Text = text, Padding = new Padding(6) };
            tip.Controls.Add(label);
            tip.ClientSize = label.PreferredSize;
            var timer = new System.Windows.Forms.Timer { Interval = delay };
            // The timer disposes itself on its first tick, and closing the window then raises
            // FormClosed, which disposes the form.
            timer.Tick += (s, e) => { timer.Dispose(); tip.Close(); };
            tip.FormClosed += (s, e) => tip.Dispose();
            timer.Start();
            // With wait set, the call blocks in ShowDialog until the timer closes the tip; the
            // timer still ticks because it runs on the modal message loop.
            if (wait) tip.ShowDialog(owner); else tip.Show(owner);
        }
    }
}
