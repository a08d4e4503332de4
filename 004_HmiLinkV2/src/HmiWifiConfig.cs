namespace Hmi.Link.V2
{
    /// <summary>
    /// The Wi-Fi network to connect to, as the MQTT request carries it.
    /// </summary>
    public class HmiWifiConfig
    {
        public string SSID;
        public string Password;
        public string MAC;
        public bool NOSSID;
        public int OPTYPE;
    }
}
