using System;
using System.ComponentModel;
using Hmi.Link.V2.Exceptions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static Hmi.Link.V2.MqttGeneralCmd;

namespace Hmi.Link.V2
{
    /// <summary>
    /// The MQTT requests that read a section of the device's settings, made through the client
    /// that connected last, and the JSON of requests and answers.
    /// </summary>
    public static class MQTTCommon
    {
        /// <summary>
        /// Set by MqttClientImpl.Connect.
        /// </summary>
        public static MqttClientImpl Client;

        /// <summary>
        /// A case (answer kind) that Whois looks for.
        /// </summary>
        public class CaseKv
        {
            public string name;
        }

        public static byte[] GetCommonSendJson(MqttCmd cmd)
        {
            return JsonHelper.T2Bytes(cmd);
        }

        public static MqttMsg SendSubDeviceInfoReq(string topicHead, BackgroundWorker bgWorker)
        {
            return Request(topicHead, ABOX_NORMAL_INFO_INFO_SET, ABOX_NORMAL_INFO_INFO_C);
        }

        public static MqttMsg SendSubAllInfoRefresh(string topicHead)
        {
            return Request(topicHead, ABOX_DEVICE_SET, ABOX_DEVICE_INFO_REQ);
        }

        public static MqttMsg SendSubVersionRefresh(string topicHead)
        {
            return Request(topicHead, ABOX_DEVICE_SET, ABOX_DEVICE_LCD_STATUE_REQ);
        }

        public static MqttMsg SendSubNetSetRefresh(string topicHead)
        {
            return Request(topicHead, ABOX_DEVICE_SET, ABOX_DEVICE_NETSET_REQ);
        }

        /// <summary>
        /// Asks for the Wi-Fi networks that can be connected to (the SCANWIFI section).
        /// </summary>
        public static MqttMsg SendSubWifiConnect(string topicHead, BackgroundWorker bgWorker)
        {
            return Request(topicHead, ABOX_DEVICE_SET, ABOX_DEVICE_NETSET_WIFICONNECTREQ);
        }

        public static MqttMsg SendSubRemoteSetReq(string topicHead)
        {
            return Request(topicHead, ABOX_DEVICE_SET, ABOX_DEVICE_REMOTESET_REQ);
        }

        public static MqttMsg SendSubTransmissionRefresh(string topicHead)
        {
            return Request(topicHead, ABOX_DEVICE_SET, ABOX_DEVICE_TRANS_REQ);
        }

        public static MqttMsg SendSubPublishRefresh(string topicHead)
        {
            return Request(topicHead, ABOX_DEVICE_SET, ABOX_DEVICE_PUBLISH_REQ);
        }

        /// <summary>
        /// Subscribes to topicHead, publishes the request to topicHead + S_END_Q and returns the
        /// device's answer; throws RequestResultException when none comes or it reports a failure.
        /// </summary>
        private static MqttMsg Request(string topicHead, byte cmd, byte subCmd)
        {
            MqttClientImpl client = Client ?? throw new InvalidOperationException("no MQTT connection");
            if (!client.SendSubscribe(topicHead, ModeSub))
            {
                throw new RequestResultException(LinkResult.LinkResultCasekvSubParseFailed, cmd, subCmd);
            }
            var request = new MqttCmd { CMD = cmd, SUBCMD = subCmd, TIME = MqttCommonTime, TIMEOUT = MqttCommonTimeout };
            if (!client.SendPublish(topicHead + S_END_Q, GetCommonSendJson(request)))
            {
                throw new RequestResultException(LinkResult.LinkResultSendPubFailed, cmd, subCmd);
            }
            MqttResult result = client.GetResultFromBodyTopicFromMsgPool(topicHead, FROM_DEV);
            client.SendUnsubscribe(topicHead, ModeUnsub);
            if (result.Data == null)
            {
                throw new RequestResultException(LinkResult.LinkResultDataFromTopicFromDevIsNull, cmd, subCmd);
            }
            if (!result.Result)
            {
                throw new RequestResultException(result.LinkResult, cmd, subCmd);
            }
            return result.Data;
        }

        /// <summary>
        /// Reads an answer's PAYLOAD; a plain DATA value becomes its .NET value (bool, long, string).
        /// </summary>
        public static MQTT_COMMON_S_REP ToCaseSimpleRET(this JToken payload)
        {
            if (payload == null)
            {
                return new MQTT_COMMON_S_REP();
            }
            MQTT_COMMON_S_REP rep = payload.ToObject<MQTT_COMMON_S_REP>(JsonSerializer.Create(JsonHelper.Settings));
            object data = rep.DATA;
            if (data is JValue value)
            {
                rep.DATA = value.Value;
            }
            return rep;
        }
    }
}
