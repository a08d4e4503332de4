/*
 * Clears the list, hooks the scan's reply handler, then starts the UDP scan and the broadcast.
 * Each reply adds its sender's end point once.
 */
using System.Windows.Forms;
using Hmi.Informationize.Helpers;
using Hmi.Service;

namespace Hmi.Informationize.NetConnectSetting
{
    /// <summary>
    /// A settings control that scans the network and lists the addresses of the panels that answer.
    /// </summary>
    public class Seek : UserControl
    {
        protected ListBox lstUsedIp = new ListBox { Name = "lstUsedIp", Dock = DockStyle.Bottom, Height = 100 };

        public Seek()
        {
            Controls.Add(lstUsedIp);
        }

        public void RefreshScan()
        {
            lstUsedIp.Items.Clear();
            ScanerHelper.Instance.BroadCastInit(ViewUsedIPAddr);
            ScanerHelper.Instance.ScanUdpServerNew();
            ScanerHelper.Instance.SendBroadcastMessageNew();
        }

        private void ViewUsedIPAddr(object sender, BoardRecMessage e)
        {
            // BeginInvoke moves the update onto the control's UI thread, where the ListBox may be
            // changed.
            BeginInvoke((MethodInvoker)delegate
            {
                // Contains compares IPEndPoint by address and port, so a panel that answers twice
                // is listed once.
                if (!lstUsedIp.Items.Contains(e.RemoteEndPoint))
                {
                    lstUsedIp.Items.Add(e.RemoteEndPoint);
                }
            });
        }
    }
}
