/*
 * Builds a fixed-size modal About box whose label shows the product name, the program version and
 * the version reported by HmiRenderHelper, with one OK button.
 */
using System.Drawing;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Core;

namespace Hmi.UI.Window
{
    /// <summary>
    /// The About dialog: the program's version and the renderer's (panel-side) version.
    /// </summary>
    public class AboutWin : Form
    {
        public AboutWin()
        {
            Text = LanguageHelper.Ins.GetValueFromText("关于");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(340, 130);
            // Trailing NUL characters are trimmed from the renderer's version string before it is
            // shown.
            var info = new Label
            {
                Location = new Point(15, 15),
                Size = new Size(310, 70),
                Text = Application.ProductName + "\r\n"
                    + LanguageHelper.Ins.GetValueFromText("版本") + ": " + ConstValue.AppVersion + "\r\n"
                    + LanguageHelper.Ins.GetValueFromText("下位机版本") + ": " + HmiRenderHelper.GetLowerPCVersion().TrimEnd('\0'),
            };
            var btnOk = new Button { Text = LanguageHelper.Ins.GetValueFromText("确定"), Location = new Point(250, 95), DialogResult = DialogResult.OK };
            Controls.Add(info);
            Controls.Add(btnOk);
            // One button serves as both, so Enter and Esc each close the dialog with OK.
            AcceptButton = CancelButton = btnOk;
        }
    }
}
