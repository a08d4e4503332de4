using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.UI.Forms.MainWin.Informatization;
using Hmi.UI.Widget.IpInput;
using VncSharp;

namespace Hmi.UI.UI.UserControls.VNC
{
    /// <summary>
    /// The VNC tab of the informatization settings: the panel's address, VNC display number and
    /// password; Connect opens the panel's screen in a RemoteDesktopDisplayer.
    /// </summary>
    public class VNCConfigPanel : UserControl
    {
        private readonly IPInput ipInput = new IPInput { Location = new Point(110, 15), Size = new Size(170, 24), BorderStyle = BorderStyle.FixedSingle };
        private readonly NumericUpDown nudDisplay = new NumericUpDown { Location = new Point(110, 48), Width = 80, Maximum = 99 };
        private readonly TextBox txtPwd = new TextBox { Location = new Point(110, 80), Width = 170, UseSystemPasswordChar = true };

        public VNCConfigPanel()
        {
            var btnConnect = new Button { Text = LanguageHelper.Ins.GetValueFromText("连接"), Location = new Point(110, 115) };
            btnConnect.Click += BtnConnect_Click;
            Controls.AddRange(new Control[]
            {
                new Label { Text = LanguageHelper.Ins.GetValueFromText("IP地址"), Location = new Point(10, 18), AutoSize = true }, ipInput,
                new Label { Text = LanguageHelper.Ins.GetValueFromText("显示编号"), Location = new Point(10, 50), AutoSize = true }, nudDisplay,
                new Label { Text = LanguageHelper.Ins.GetValueFromText("密码"), Location = new Point(10, 83), AutoSize = true }, txtPwd,
                btnConnect
            });
        }

        /// <summary>The panel's address as dotted text.</summary>
        public string IPAddr
        {
            get { return string.Join(".", ipInput.GetIPV()); }
            set { ipInput.SetIpValue((value ?? "0.0.0.0").Split('.').Select(p => short.TryParse(p, out short v) ? v : (short)0).ToArray()); }
        }

        public int Display
        {
            get { return (int)nudDisplay.Value; }
            set { nudDisplay.Value = value; }
        }

        private void BtnConnect_Click(object sender, EventArgs e)
        {
            var desktop = new RemoteDesktop { GetPassword = () => txtPwd.Text };
            var displayer = new RemoteDesktopDisplayer(desktop);
            try
            {
                desktop.Connect(IPAddr, Display);
            }
            catch (Exception ex)
            {
                displayer.Dispose();
                MessageBox.Show(this, LanguageHelper.Ins.GetValueFromText("连接失败") + ": " + ex.Message, LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            displayer.Show(FindForm());
        }
    }
}
