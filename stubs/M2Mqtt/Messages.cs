// Stand-in for the message types of the M2Mqtt library (uPLibrary.Networking.M2Mqtt.Messages):
// only the constants and the event arguments that 004_HmiLinkV2 uses.
using System;

namespace uPLibrary.Networking.M2Mqtt.Messages
{
    public abstract class MqttMsgBase
    {
        public const byte QOS_LEVEL_AT_MOST_ONCE = 0x00;
        public const byte QOS_LEVEL_AT_LEAST_ONCE = 0x01;
    }

    public class MqttMsgConnack : MqttMsgBase
    {
        public const byte CONN_ACCEPTED = 0x00;
    }

    public class MqttMsgPublishEventArgs : EventArgs
    {
        public string Topic { get; }
        public byte[] Message { get; }

        public MqttMsgPublishEventArgs(string topic, byte[] message)
        {
            Topic = topic;
            Message = message;
        }
    }
}
