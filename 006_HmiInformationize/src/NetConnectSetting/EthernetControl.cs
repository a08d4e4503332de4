/*
 * Shows an IP box and a serial-port note, and as an ISelectModel fills the box from a
 * NetConfigLocal and builds a new Ethernet NetConfigLocal from it. Set ExistComPort before calling
 * form_show, since form_show reads it once to choose the note's text.
 */
using System.Windows.Forms;
using Hmi.Link.V2.Beans;

namespace Hmi.Informationize.NetConnectSetting
{
    /// <summary>
    /// The panel's network way over Ethernet: the panel's address, with a network scan.
    /// </summary>
    public class EthernetControl : Seek, ISelectModel
    {
        private readonly InformationizeHelper infoHelper;

        private readonly string pageName;

        private TextBox txtIp = new TextBox { Name = "txtIp", Left = 90, Top = 8, Width = 140 };

        private Label lblComPort = new Label { Name = "lblComPort", Left = 8, Top = 40, AutoSize = true };

        public EthernetControl(InformationizeHelper informationizeHelper, string pageName)
        {
            infoHelper = informationizeHelper;
            this.pageName = pageName;
            Controls.Add(new Label { Text = "IP地址", Left = 8, Top = 11, AutoSize = true });
            Controls.Add(txtIp);
            Controls.Add(lblComPort);
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// True when the panel's link has a serial port beside Ethernet that is not in use.
        /// </summary>
        public bool ExistComPort { get; set; }

        public void form_show()
        {
            // An empty text leaves the label showing nothing when there is no spare serial port.
            lblComPort.Text = ExistComPort ? infoHelper.GetLangaugerString("TextForDownloadPage15") : "";
        }

        public void InitAccessWay(NetConfigLocal netConfigLocal)
        {
            // Any other access type, or a FirstUnit that is not a string, leaves the box's current
            // text unchanged.
            if (netConfigLocal.NetAccessType.Normal == NetAccessTypeEnum.Ethernet && netConfigLocal.FirstUnit is string ip)
            {
                txtIp.Text = ip;
            }
        }

        public NetConfigLocal GetNetConfigLocalUnit()
        {
            NetConfigLocal unit = new NetConfigLocal { FirstUnit = txtIp.Text.Trim() };
            unit.NetAccessType.Normal = NetAccessTypeEnum.Ethernet;
            return unit;
        }
    }
}
