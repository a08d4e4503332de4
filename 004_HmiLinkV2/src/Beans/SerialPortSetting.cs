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
    }

    public sealed partial class TransConfig
    {
        public int TranType { get; set; }

        /// <summary>The same as SerialTrans.</summary>
        [Newtonsoft.Json.JsonIgnore]
        public SerialTransParamter SerialTransParamter { get { return SerialTrans; } set { SerialTrans = value; } }

        /// <summary>The same as NetTrans.</summary>
        [Newtonsoft.Json.JsonIgnore]
        public NetTransParamter NetTransParamter { get { return NetTrans; } set { NetTrans = value; } }
    }
}
