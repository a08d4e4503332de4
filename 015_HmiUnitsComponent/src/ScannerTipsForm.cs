/*
 * Small fixed-size tool window that shows the given strings one per row in a list filling its
 * client area. Its start position is Manual, so the caller sets Location before showing it.
 */
using Hmi.BaseTool;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.Units.Component
{
    /// <summary>
    /// 扫描头状态地址的说明：列出所用的各个地址
    /// </summary>
    public class ScannerTipsForm : Form
    {
        public ScannerTipsForm(string[] lines)
        {
            Text = LanguageHelper.Ins.GetValueFromText("提示");
            StartPosition = FormStartPosition.Manual;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ClientSize = new Size(220, 130);
            ListBox list = new ListBox { Dock = DockStyle.Fill };
            list.Items.AddRange(lines);
            Controls.Add(list);
        }
    }
}
