/*
 * Builds a small tool window that explains the video player's error-number label with one docked
 * text label. Clicking the label or pressing any key closes it; KeyPreview lets the form see keys
 * first. StartPosition Manual leaves its placement to the caller.
 */
using Hmi.BaseTool;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.Units.Component.VideoPlayer
{
    /// <summary>
    /// 视频播放控件“错误号”标签的说明：显示控制地址中的错误号寄存器由面板在播放出错时写入，0 为无错误。任意点击或按键关闭
    /// </summary>
    public class ErrorTipsForm : Form
    {
        public ErrorTipsForm(bool showInTaskbar)
        {
            Text = LanguageHelper.Ins.GetValueFromText("错误号");
            StartPosition = FormStartPosition.Manual;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = showInTaskbar;
            KeyPreview = true;
            ClientSize = new Size(240, 60);
            Label label = new Label { Dock = DockStyle.Fill, Padding = new Padding(8), Text = LanguageHelper.Ins.GetValueFromText("播放出错时面板写入错误号，0 为无错误") };
            Controls.Add(label);
            label.Click += (s, e) => Close();
            KeyDown += (s, e) => Close();
        }
    }
}
