namespace Hmi.Link.V2.Beans
{
    /// <summary>
    /// Serial line settings of the serial pass-through as the MQTT reply gives them.
    /// </summary>
    public class SerialPortSetting
    {
        public int Baud { get; set; }
        public int DataBits { get; set; }
        public int StopBits { get; set; }
        public int Parity { get; set; }
    }

    public sealed partial class SerialTransParamter
    {
        public int SerialPort { get; set; }
        public SerialPortSetting SerialSetting { get; set; }

        /// <summary>The two ports as the informationize window (006) shows them; "*" marks an unused side.</summary>
        public SerialTransConfig Com1Info { get; set; }
        public SerialTransConfig Com2Info { get; set; }
        public int SerialTransEnableFlag { get; set; }
    }

    /// <summary>One port of the serial pass-through as text fields, "*" where unused.</summary>
    public class SerialTransConfig
    {
        public string PortName { get; set; }
        public string BaudRate { get; set; }
        public string DataBits { get; set; }
        public string Parity { get; set; }
        public string StopBits { get; set; }
    }

    public sealed partial class TransConfig
    {
        public int TranType { get; set; }

        /// <summary>Nonzero while the panel's transfer runs.</summary>
        public int traOn { get; set; }

        /// <summary>The transfer as the informationize window (006) sets it: serial (IsCom) or VPN.</summary>
        public bool IsCom { get; set; }
        public NetAccessTypeEnum NetAccessType { get; set; }
        public Hmi.Informationize.VPNFunction.IClientNetTransParamter ClientParamter { get; set; }
        public NetTransParamter VPNConfig { get; set; }
        public bool SetAOrB { get; set; }
        public string Description { get; set; }

        /// <summary>The same as SerialTrans.</summary>
        [Newtonsoft.Json.JsonIgnore]
        public SerialTransParamter SerialTransParamter { get { return SerialTrans; } set { SerialTrans = value; } }

        /// <summary>The same as NetTrans.</summary>
        [Newtonsoft.Json.JsonIgnore]
        public NetTransParamter NetTransParamter { get { return NetTrans; } set { NetTrans = value; } }
    }
}
