/*
 * Shows one of the panel's serial ways as a port and a baud-rate choice. InitAccessWay copies
 * saved settings in only when they are of this way, and GetNetConfigLocalUnit builds fresh
 * settings from what the combo boxes hold. Subclasses change only AccessType and PanelPorts, as
 * SerialPort2 does with COM2.
 */
using System.Windows.Forms;
using Hmi.Link.V2.Beans;

namespace Hmi.Informationize.NetConnectSetting
{
    /// <summary>
    /// The panel's network way over its serial port or USB: which of them, and the baud rate.
    /// </summary>
    public class UsbSerialPort : UserControl, ISelectModel
    {
        protected readonly InformationizeHelper infoHelper;

        protected ComboBox cboPort = new ComboBox { Name = "cboPort", DropDownStyle = ComboBoxStyle.DropDownList, Left = 90, Top = 8 };

        protected ComboBox cboBaudRate = new ComboBox { Name = "cboBaudRate", Left = 90, Top = 38 };

        public UsbSerialPort(InformationizeHelper informationizeHelper)
        {
            infoHelper = informationizeHelper;
            // PanelPorts is virtual and is read here, before a subclass constructor runs.
            // Overrides must therefore return constants and use no fields.
            cboPort.Items.AddRange(PanelPorts);
            cboBaudRate.Items.AddRange(new object[] { "9600", "19200", "38400", "57600", "115200" });
            // The baud box is editable, so any typed rate is kept as text. It starts at 115200.
            cboBaudRate.Text = "115200";
            Controls.Add(new Label { Text = "串口", Left = 8, Top = 11, AutoSize = true });
            Controls.Add(new Label { Text = "波特率", Left = 8, Top = 41, AutoSize = true });
            Controls.Add(cboPort);
            Controls.Add(cboBaudRate);
            Dock = DockStyle.Fill;
        }

        protected virtual NetAccessTypeEnum AccessType => NetAccessTypeEnum.UsbAndSerialPort;

        /// <summary>
        /// The panel's ports of this way.
        /// </summary>
        protected virtual string[] PanelPorts => new[] { "COM1", "USB" };

        /// <summary>
        /// Shows the port of the given settings when they are of this way.
        /// </summary>
        public void InitAccessWay(NetConfigLocal netConfigLocal)
        {
            // Settings of another way, or without a SerialTransConfig, leave the controls
            // unchanged.
            if (netConfigLocal.NetAccessType.Normal == AccessType && netConfigLocal.FirstUnit is SerialTransConfig port)
            {
                // A saved port missing from the list, such as COM3, is added so it can still be
                // selected.
                if (!cboPort.Items.Contains(port.PortName))
                {
                    cboPort.Items.Add(port.PortName);
                }
                cboPort.SelectedItem = port.PortName;
                cboBaudRate.Text = port.BaudRate;
            }
        }

        public NetConfigLocal GetNetConfigLocalUnit()
        {
            // cboPort.Text is empty while no port is chosen.
            NetConfigLocal unit = new NetConfigLocal { FirstUnit = new SerialTransConfig { PortName = cboPort.Text, BaudRate = cboBaudRate.Text } };
            unit.NetAccessType.Normal = AccessType;
            return unit;
        }
    }
}
