namespace Hmi.Link.V2.Beans
{
    /// <summary>
    /// A saved Wi-Fi network in the MQTT network settings (NetConfig.SSIDInfos).
    /// </summary>
    public class SSIDInfo
    {
    }

    /// <summary>
    /// A network in the MQTT network settings (NetConfig.NetList).
    /// </summary>
    public class NetType
    {
    }

    public sealed partial class NetConfig
    {
        public SSIDInfo[] SSIDInfos { get; set; }
        public NetType[] NetList { get; set; }

        /// <summary>The way to the panel, as the informationize window (006) attaches it.</summary>
        public NetConfigLocal Info { get; set; }
    }
}
