/*
 * Collects a VNC host address, display number and password, and on 连接 connects a VncSharp
 * RemoteDesktop and shows it in a RemoteDesktopDisplayer owned by the panel's form. The address
 * must parse as an IP address before any connection is tried; a failed Connect disposes the
 * displayer and reports the exception's message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.UI.Forms.MainWin.Informatization;
using VncSharp;

namespace Hmi.UI.UI.UserControls.VNC
{
    /// <summary>
    /// The VNC tab of the informatization settings: the panel's address, display number and
    /// password, and a button that shows the panel's screen in a RemoteDesktopDisplayer.
    /// </summary>
    public class VNCConfigPanel : UserControl
    {
        private readonly TextBox txtIP;
        private readonly NumericUpDown nudDisplay;
        private readonly TextBox txtPassword;

        public VNCConfigPanel()
        {
            var tlp = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, RowCount = 4, Height = 130 };
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            txtIP = new TextBox { Dock = DockStyle.Fill };
            // Display numbers 0 to 99; the value is passed to Connect as the display.
            nudDisplay = new NumericUpDown { Dock = DockStyle.Fill, Minimum = 0, Maximum = 99 };
            txtPassword = new TextBox { Dock = DockStyle.Fill, UseSystemPasswordChar = true };
            var btnConnect = new Button { Text = "连接", AutoSize = true };
            tlp.Controls.Add(new Label { Text = "IP地址", Anchor = AnchorStyles.Left, AutoSize = true }, 0, 0);
            tlp.Controls.Add(txtIP, 1, 0);
            tlp.Controls.Add(new Label { Text = "显示编号", Anchor = AnchorStyles.Left, AutoSize = true }, 0, 1);
            tlp.Controls.Add(nudDisplay, 1, 1);
            tlp.Controls.Add(new Label { Text = "密码", Anchor = AnchorStyles.Left, AutoSize = true }, 0, 2);
            tlp.Controls.Add(txtPassword, 1, 2);
            tlp.Controls.Add(btnConnect, 1, 3);
            Controls.Add(tlp);
            Size = new Size(644, 277);
            LanguageHelper.Ins.SetControlLaunguage(this);
            btnConnect.Click += BtnConnect_Click;
        }

        /// <summary>The panel's network address.</summary>
        public string IPAddr
        {
            // Trimmed, so surrounding spaces neither fail the IP check nor reach Connect.
            get { return txtIP.Text.Trim(); }
            set { txtIP.Text = value; }
        }

        private void BtnConnect_Click(object sender, EventArgs e)
        {
            // Only a literal IPv4 or IPv6 address passes; host names are refused here.
            if (!System.Net.IPAddress.TryParse(IPAddr, out _))
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("IP地址格式不正确"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The password is read from the text box when the desktop asks for it, not when the
            // button is clicked.
            var desktop = new RemoteDesktop { GetPassword = () => txtPassword.Text };
            var displayer = new RemoteDesktopDisplayer(desktop);
            try
            {
                desktop.Connect(IPAddr, (int)nudDisplay.Value);
            }
            catch (Exception ex)
            {
                // The displayer made for this attempt is freed, since it will never be shown.
                displayer.Dispose();
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("连接失败") + ": " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Shown modeless, owned by the panel's form, only after Connect returned without an
            // exception.
            displayer.Show(FindForm());
        }
    }
}
