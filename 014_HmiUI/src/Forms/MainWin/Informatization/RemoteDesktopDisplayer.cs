/*
 * Wraps a caller-supplied VncSharp remote desktop control in a form. The constructor docks the
 * control to fill the window and subscribes to its connection events. When a connection completes,
 * the window resizes to the remote screen and uses its name as the title. A lost connection shows
 * a message, and closing the form disconnects.
 */
using Hmi.BaseTool;
using System;
using System.Drawing;
using System.Windows.Forms;
using VncSharp;

namespace Hmi.UI.Forms.MainWin.Informatization
{
    public partial class RemoteDesktopDisplayer : Form
    {
        RemoteDesktop remoteDesktop;
        public RemoteDesktopDisplayer(RemoteDesktop remoteDesktop)
        {
            InitializeComponent();

            //设置语言
            LanguageHelper.Ins.SetControlLaunguage(this);

            this.remoteDesktop = remoteDesktop;
            // Runs after remoteDesktop is assigned, because the setup dereferences it; a null
            // argument fails here.
            RomoteDeskTopInit();
        }

        private void RomoteDeskTopInit()
        {
            //设置位置,屏幕中间
            this.StartPosition = FormStartPosition.CenterScreen;

            remoteDesktop.Dock = DockStyle.Fill;
            remoteDesktop.Location = new System.Drawing.Point(0, 0);
            this.Controls.Add(remoteDesktop);

            remoteDesktop.ConnectComplete += new ConnectCompleteHandler(ConnectComplete);
            remoteDesktop.ConnectionLost += new EventHandler(ConnectionLost);
        }

        protected void ConnectComplete(object sender, ConnectEventArgs e)
        {
            // Sets ClientSize rather than Size, so the docked control's area equals the remote
            // screen, e.g. 1024x768.
            this.ClientSize = new Size(e.DesktopWidth, e.DesktopHeight);
            this.Text = e.DesktopName;
        }

        protected void ConnectionLost(object sender, EventArgs e)
        {
            // No message is shown if the control still reports a live connection when this event
            // fires.
            if (remoteDesktop.IsConnected)
                return;
            MessageBox.Show(this, "Lost Connection to Host.", "Connection Lost", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Disconnect is only called while connected, so closing after a lost connection skips
            // it.
            if (remoteDesktop.IsConnected)
                remoteDesktop.Disconnect();
            base.OnFormClosed(e);
        }
    }
}
