namespace Hmi.Link.V2
{
    /// <summary>
    /// Command and sub-command bytes of the MQTT link, the topic ends and the timings. A request
    /// goes to topicHead + S_END_Q; the device answers on topicHead with FROM = FROM_DEV.
    /// </summary>
    public static class MqttGeneralCmd
    {
        public const string S_END_Q = "S/Q";
        public const string S_END_A = "S/A";
        public const string A_END_A = "A/A";
        public const string FROM_DEV = "DEV";

        /// <summary>Case names for SendSubscribe and SendUnsubscribe of an ordinary request.</summary>
        public const string ModeSub = "SUB";
        public const string ModeUnsub = "UNSUB";

        /// <summary>Milliseconds the device may take to act (TIME) and the client waits for an answer (TIMEOUT).</summary>
        public const int MqttCommonTime = 3000;
        public const int MqttCommonTimeout = LinkCodeAndTopic.MqttRevTimeout;

        public const byte ABOX_DEVICE_PASSWD_C = 0x09;
        public const byte ABOX_DEVICE_PASSWD_C_S = 0x00;
        public const byte ABOX_NORMAL_INFO_INFO_SET = 0x09;
        public const byte ABOX_NORMAL_INFO_INFO_C = 0x01;
        public const byte ABOX_NORMAL_INFO_AUTH = 0x09;
        public const byte ABOX_NORMAL_INFO_AUTH_C = 0x02;

        public const byte ABOX_DEVICE_SET = 0x20;
        public const byte ABOX_DEVICE_INFO_REQ = 0x01;
        public const byte ABOX_DEVICE_INFO_IND = 0x02;
        public const byte ABOX_DEVICE_LCD_STATUE_REQ = 0x03;
        public const byte ABOX_DEVICE_NETSET_REQ = 0x04;
        public const byte ABOX_DEVICE_NETSET_IND = 0x05;
        public const byte ABOX_DEVICE_NETSET_WIFICONNECTREQ = 0x06;
        public const byte ABOX_DEVICE_NETSET_WIFICONNECTIND = 0x07;
        public const byte ABOX_DEVICE_REMOTESET_REQ = 0x08;
        public const byte ABOX_DEVICE_REMOTESET_IND = 0x09;
        public const byte ABOX_DEVICE_REMOTESET_START_VNC_REQ = 0x0A;
        public const byte ABOX_DEVICE_REMOTESET_STOP_INF = 0x0B;
        public const byte ABOX_DEVICE_TRANS_REQ = 0x0C;
        public const byte ABOX_DEVICE_TRANS_IND = 0x0D;
        public const byte ABOX_DEVICE_TRANS_STARTSERIALPORT_REQ = 0x0E;
        public const byte ABOX_DEVICE_TRANS_STOPSERIALPORT_INF = 0x0F;
        public const byte ABOX_DEVICE_TRANS_STARTVPN_REQ = 0x10;
        public const byte ABOX_DEVICE_TRANS_STOPVPN_INF = 0x11;
        public const byte ABOX_DEVICE_PUBLISH_REQ = 0x12;
        public const byte ABOX_DEVICE_PUBLISH_IND = 0x13;
        public const byte ABOX_DEVICE_RESTART_INF = 0x14;

        /// <summary>Case names of the authentication answers, checked by Whois.</summary>
        public static class module
        {
            public const string ABOX_NORMAL_INFO_AUTH_SET = "AUTH_IDENTITY_SET";
            public const string ABOX_NORMAL_INFO_AUTH_CHECK = "AUTH_IDENTITY_CHECK";
        }
    }
}
