using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Hmi.Link.V2.Package;
using Hmi.Link.V2.Utility;
using Newtonsoft.Json;
using uPLibrary.Networking.M2Mqtt.Messages;

namespace Hmi.Link.V2
{
    /// <summary>
    /// Requests and answers of MqttGeneralClient: answers on a subscribed topic are pooled until a
    /// request takes them.
    /// </summary>
    public partial class MqttClientImpl
    {
        private readonly Dictionary<string, BlockQueue<MqttMsg>> msgPool = new Dictionary<string, BlockQueue<MqttMsg>>();
        private readonly HashSet<string> subscribedCases = new HashSet<string>();
        private uPLibrary.Networking.M2Mqtt.MqttClient pooledClient;

        /// <summary>
        /// Subscribes to the topic and starts a new pool for its answers; caseName is the kind of
        /// answer expected there, which Whois checks.
        /// </summary>
        public bool SendSubscribe(string topic, string caseName)
        {
            var client = mqttClient;
            if (client == null)
            {
                return false;
            }
            lock (msgPool)
            {
                msgPool[topic] = new BlockQueue<MqttMsg>();
                subscribedCases.Add(caseName);
                if (pooledClient != client)
                {
                    client.MqttMsgPublishReceived += PoolMsg;
                    pooledClient = client;
                }
            }
            try
            {
                client.Subscribe(new[] { topic }, new[] { MqttMsgBase.QOS_LEVEL_AT_LEAST_ONCE });
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        public bool SendUnsubscribe(string topic, string caseName)
        {
            lock (msgPool)
            {
                msgPool.Remove(topic);
            }
            try
            {
                mqttClient?.Unsubscribe(new[] { topic });
                return mqttClient != null;
            }
            catch (IOException)
            {
                return false;
            }
        }

        public bool SendPublish(string topic, byte[] data)
        {
            try
            {
                mqttClient?.Publish(topic, data, MqttMsgBase.QOS_LEVEL_AT_LEAST_ONCE, false);
                return mqttClient != null;
            }
            catch (IOException)
            {
                return false;
            }
        }

        /// <summary>
        /// One answer per case: success when a subscription expects that case.
        /// </summary>
        public List<AckResult> Whois(List<MQTTCommon.CaseKv> caseKvs, int time)
        {
            var acks = new List<AckResult>();
            lock (msgPool)
            {
                foreach (var caseKv in caseKvs)
                {
                    acks.Add(new AckResult(subscribedCases.Contains(caseKv.name) ? (int)LinkResultCodeEM.Code_OK : (int)LinkResultCodeEM.Code_NG));
                }
            }
            return acks;
        }

        /// <summary>
        /// Waits up to MqttCommonTimeout for an answer on the topic sent by from; Data stays null
        /// when none comes.
        /// </summary>
        public MqttResult GetResultFromBodyTopicFromMsgPool(string topic, string from)
        {
            var result = new MqttResult();
            BlockQueue<MqttMsg> queue;
            lock (msgPool)
            {
                msgPool.TryGetValue(topic, out queue);
            }
            if (queue == null)
            {
                return result;
            }
            int deadline = Environment.TickCount + MqttGeneralCmd.MqttCommonTimeout;
            int left;
            while ((left = deadline - Environment.TickCount) > 0 && queue.Dequeue(out MqttMsg msg, left))
            {
                if (msg.FROM == from)
                {
                    result.Data = msg;
                    result.Result = msg.RESULT == 0;
                    result.LinkResult = new LinkResult(msg.RESULT) { Msg = msg };
                    break;
                }
            }
            return result;
        }

        private void PoolMsg(object sender, MqttMsgPublishEventArgs e)
        {
            BlockQueue<MqttMsg> queue;
            lock (msgPool)
            {
                if (!msgPool.TryGetValue(e.Topic, out queue))
                {
                    return;
                }
            }
            try
            {
                queue.Enqueue(JsonHelper.parseJson2T<MqttMsg>(e.Message, null));
            }
            catch (JsonException)
            {
                // Not an answer of this link.
            }
        }

        private void RegisterAckHandler(int seqid, Action<IPackage> handler)
        {
            new Thread(() =>
            {
                var resp = WaitResp(seqid);
                if (resp != null)
                {
                    handler(resp);
                }
            }) { IsBackground = true }.Start();
        }

        public bool Send(byte[] data, int len)
        {
            byte[] bytes = new byte[len];
            Array.Copy(data, bytes, len);
            ProtoWrite(bytes, len);
            return mqttClient != null;
        }

        /// <summary>
        /// Answers come as MQTT messages, not as a byte stream, so there is nothing to read.
        /// </summary>
        public byte[] Recv(int len)
        {
            return null;
        }
    }
}
