using Hmi.Link.V2.Beans;

namespace Hmi.Informationize.NetConnectSetting
{
    /// <summary>
    /// The panel's network way over its second serial port, on which VPN runs.
    /// </summary>
    public class SerialPort2 : UsbSerialPort
    {
        public SerialPort2(InformationizeHelper informationizeHelper) : base(informationizeHelper)
        {
        }

        protected override NetAccessTypeEnum AccessType => NetAccessTypeEnum.SerialPort2AndVpn;

        protected override string[] PanelPorts => new[] { "COM2" };
    }
}
