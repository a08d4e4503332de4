using Newtonsoft.Json.Linq;

namespace Hmi.Link.V2
{
    /// <summary>
    /// A device's answer over MQTT (JSON): the request's command and sub-command, who sent it,
    /// the result code (0 is success), its text in Data, and the answer's content in PAYLOAD.
    /// A plain text stands for an answer that carries only that text.
    /// </summary>
    public class MqttMsg
    {
        public byte CMD;
        public byte SUBCMD;
        public string FROM;
        public int RESULT;
        public string Data;
        public JToken PAYLOAD;

        public static implicit operator MqttMsg(string text)
        {
            return new MqttMsg { Data = text };
        }
    }
}
