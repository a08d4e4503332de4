namespace Hmi.Link.V2
{
    /// <summary>
    /// A request over MQTT, sent as JSON: command, sub-command, parameters, and the device's time
    /// to act and the client's wait, in milliseconds.
    /// </summary>
    public class MqttCmd
    {
        public byte CMD;
        public byte SUBCMD;
        public object DATA;
        public int TIME;
        public int TIMEOUT;
    }
}
