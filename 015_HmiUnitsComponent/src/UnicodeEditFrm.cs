/*
 * Decodes a byte array as UTF-8 into a multiline box; Bytes keeps the input array until OK
 * re-encodes the text, so Cancel or closing returns the original.
 */
using Hmi.BaseTool;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Hmi.Units.Component
{
    /// <summary>
    /// Unicode 字体自定义文字：查看与修改（UTF-8）
    /// </summary>
    public class UnicodeEditFrm : Form
    {
        private readonly TextBox txtText = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };

        public UnicodeEditFrm(byte[] bytes)
        {
            Text = LanguageHelper.Ins.GetValueFromText("自定义文字");
            ClientSize = new Size(480, 360);
            // Bytes that are not valid UTF-8 decode to replacement characters, so OK can return
            // different bytes even if nothing was typed.
            txtText.Text = Encoding.UTF8.GetString(bytes);
            Bytes = bytes;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            Button btnCancel = new Button { Text = LanguageHelper.Ins.GetValueFromText("取消"), DialogResult = DialogResult.Cancel };
            Button btnOk = new Button { Text = LanguageHelper.Ins.GetValueFromText("确定"), DialogResult = DialogResult.OK };
            btnOk.Click += (s, e) => Bytes = Encoding.UTF8.GetBytes(txtText.Text);
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            // The button bar is added last, so it docks to the bottom first and the filling text
            // box takes the rest.
            Controls.Add(txtText);
            Controls.Add(buttons);
            CancelButton = btnCancel;
        }

        /// <summary>
        /// 文字（UTF-8）
        /// </summary>
        public byte[] Bytes { get; private set; }
    }
}
