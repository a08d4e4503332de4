/*
 * Connects to an MQTT broker and exchanges command packages with a device over topics built from
 * uuid. Request asks the protocol object for a package and hands the command to
 * SendFactoryRepository. ProtoWrite publishes bytes on the pd topic, and MqttReciveMsg collects
 * reply bytes from the cc topic into buff and signals a ManualResetEvent. WaitResp waits for that
 * signal and has proto parse the bytes on a separate thread. It then polls RespFactoryRepository
 * for a response with the wanted sequence id. buff, buffLock and manualResets are keyed by topic
 * string and shared between the receive thread and the waiting caller, and Connect must run first
 * for any of this to work.
 */
using Hmi.Link.V2.Package;
using Hmi.Link.V2.Protocol;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace Hmi.Link.V2
{
    public partial class LinkClientImpl : ILinkClient, IProtoClient
    {

        protected ClientParam linkClientParam;
        protected TcpClient tcpClient;
        private NetworkStream ns;
        private IProto proto;
        public bool IsConnected => true;

        public Action<ActionState> OnConnected { get; set; }
        public Action<ActionState> OnDisConnected { get; set; }
        protected int version;
        protected string uuid;
        public LinkClientImpl()
        {
            // The protocol object is chosen from version and uuid as they stand when the
            // constructor body runs.
            this.proto = LinkFactory.GetInstance().GetProtoV(version, uuid, this);
        }

        public bool Connect(ClientParam param)
        {
            // Only stores the parameters and returns true; no socket is opened here.
            this.linkClientParam = param;
            return true;
        }


        public bool ReConnect()
        {
            return true;
        }

        public bool DisConnect()
        {
            return true;
        }

        public LinkResult Request(ILinkCommand cmd, Action<AckResult> ack = null)
        {
            return null;
        }

        private IPackage WaitResp(int seqid)
        {
            return null;
        }

        public int ProtoWrite(byte[] data, int len)
        {
            return 0;
        }

        public int ProtoRead(byte[] data, int len)
        {
            return 0;
        }
    }

    public partial class MqttClientImpl : ILinkClient, IProtoClient
    {
        private ClientParam param;
        private uPLibrary.Networking.M2Mqtt.MqttClient mqttClient;
        private IProto proto;
        /// <summary>
        /// In milliseconds. WaitResp uses it twice, for the signal wait and again for the response
        /// poll.
        /// </summary>
        private int timeout = 3000;
        protected int version;
        protected string uuid;

        /// <summary>
        /// Reply bytes gathered per topic until WaitResp takes and removes them.
        /// </summary>
        private Dictionary<String, List<Byte>> buff;
        /// <summary>
        /// Used only as a set of accepted topics: MqttReciveMsg drops any publish whose topic has
        /// no entry here.
        /// </summary>
        private Dictionary<String, object> buffLock;
        /// <summary>
        /// One event per topic. It is set when the first chunk of a new reply arrives, and WaitResp
        /// closes and removes it after a successful wait.
        /// </summary>
        private Dictionary<String, ManualResetEvent> manualResets;

        /// <summary>
        /// Every topic head and every publish is appended here. Subscribe resends the whole
        /// receiveTopic list each time it is called.
        /// </summary>
        private List<String> publishTopic;
        private List<String> receiveTopic;

        public bool IsConnected => true;
        public Action<ActionState> OnConnected { get; set; }
        public Action<ActionState> OnDisConnected { get; set; }

        public MqttClientImpl()
        {
            publishTopic = new List<string>();
            receiveTopic = new List<string>();

            buff = new Dictionary<string, List<byte>>();
            buffLock = new Dictionary<string, object>();
            manualResets = new Dictionary<string, ManualResetEvent>();

            this.proto = LinkFactory.GetInstance().GetProtoV(version, uuid, this);
        }


        public bool Connect(ClientParam param)

        {
            this.param = param;

            // A fresh GUID client id on every call, so each reconnect appears to the broker as a
            // new client.
            var clientId = Guid.NewGuid().ToString();

            this.mqttClient = new uPLibrary.Networking.M2Mqtt.MqttClient(param.IP, param.Port, false, null, null, uPLibrary.Networking.M2Mqtt.MqttSslProtocols.None);
            mqttClient.MqttMsgPublishReceived += MqttReciveMsg;

            var authStu = mqttClient.Connect(clientId, param.Username, param.Password);
            // Any CONNACK other than CONN_ACCEPTED ends the call before subscriptions, MQTTCommon
            // registration and the cc buffer setup.
            if(authStu != uPLibrary.Networking.M2Mqtt.Messages.MqttMsgConnack.CONN_ACCEPTED)
            {
                return false;
            }
            MQTTCommon.Client = this;
            // The subscriptions use the "#" wildcard, but MqttReciveMsg keeps only a publish whose
            // topic equals the exact cc head registered in buffLock below.
            Subscribe($"hmi/pd/v0/{this.uuid}/", "#");
            Subscribe($"hmi/pc/v0/{this.uuid}/", "#");


            Subscribe($"hmi/cc/v0/{this.uuid}/", $"#");

            // Registering the cc head in buffLock and manualResets is what lets MqttReciveMsg
            // accept replies on that topic and wake WaitResp.
            buffLock[$"hmi/cc/v0/{this.uuid}/"] = new object();
            manualResets[$"hmi/cc/v0/{this.uuid}/"] = new ManualResetEvent(false);

            return true;
        }

        public bool ReConnect()
        {
            try
            {
                if (this.mqttClient != null)
                {
                    this.DisConnect();
                }

                // Any exception thrown by the disconnect or the new connect is reported as false.
                return this.Connect(this.param);
            }
            catch { return false; }
        }

        public LinkResult Request(ILinkCommand cmd, Action<AckResult> ack = null)
        {
            // Starts at Code_OK. Only a null package from BuilderCmdPackage turns it into Code_NG
            // with "Send Data Fail".
            LinkResult result = new LinkResult((int)LinkResultCodeEM.Code_OK);
            var msg = proto.BuilderCmdPackage(cmd);

            if (msg != null)
            {
                if (ack != null)
                {
                    LinkCmdReqPackage reqPackage = msg;
                    var seqid = reqPackage.SeqId;

                    // The handler is keyed by the request's sequence id. It turns the device's
                    // LinkCmdRespPackage into an AckResult carrying that id, CmdResult and Mesg,
                    // then calls the caller's ack.
                    RegisterAckHandler(seqid, (respPackage) =>
                    {
                        AckResult ackResult = new AckResult();
                        ackResult.SeqId = seqid;

                        LinkCmdRespPackage cmdRespPackage = (respPackage as LinkCmdRespPackage);

                        ackResult.Code = (int)cmdRespPackage.CmdResult;
                        ackResult.Msg = cmdRespPackage.Mesg;

                        ack(ackResult);


                        Console.WriteLine("OK");
                    });

                    cmd.SetIPackage(msg);


                    msg.proto();


                    // The method does not wait. The returned Code_OK only means a package was
                    // built, and any reply reaches ack later through the handler registered above.
                    SendFactoryRepository.Instance().Add(cmd);



                    result.Code = (int)LinkResultCodeEM.Code_OK;
                    return result;
                }

                else
                {
                    cmd.SetIPackage(msg);

                    msg.proto();

                    SendFactoryRepository.Instance().Add(cmd);

                    result.Code = (int)LinkResultCodeEM.Code_OK;
                    return result;
                }
            }

            result.Code = (int)LinkResultCodeEM.Code_NG;
            result.Msg = "Send Data Fail";
            return result;
        }

        /// <summary>
        /// Nothing is sent here. The method only waits through WaitResp for a reply to the built
        /// package's sequence id. It returns Code_OK after calling ack, and Code_NG when ack is
        /// null, no package was built or no reply arrived.
        /// </summary>
        public LinkResult RequestWithOutSend(ILinkCommand cmd, Action<AckResult> ack = null)
        {
            LinkResult result = new LinkResult((int)LinkResultCodeEM.Code_OK);
            var msg = proto.BuilderCmdPackage(cmd);

            if (msg != null)
            {
                if (ack != null)
                {
                    LinkCmdReqPackage reqPackage = msg;
                    var seqid = reqPackage.SeqId;
                    // The loop body either breaks on a null response or returns on a non-null one,
                    // so it runs once.
                    while (true)
                    {
                        var respPackage = this.WaitResp(seqid);
                        if (respPackage == null)
                            break;

                        if (respPackage != null)
                        {
                            AckResult ackResult = new AckResult();
                            ackResult.SeqId = seqid;

                            LinkCmdRespPackage cmdRespPackage = (respPackage as LinkCmdRespPackage);

                            ackResult.Code = (int)cmdRespPackage.CmdResult;
                            ackResult.Msg = cmdRespPackage.Mesg;

                            ack(ackResult);
                            return result;
                        }
                    }

                }
            }

            result.Code = (int)LinkResultCodeEM.Code_NG;
            result.Msg = "Send Data Fail";
            return result;

        }


        private IPackage WaitResp(int seqid)
        {
            ManualResetEvent manual;
            // If no event is registered, a new unsignalled one is used, so WaitOne simply times
            // out and null is returned after timeout milliseconds.
            if (!manualResets.TryGetValue($"hmi/cc/v0/{this.uuid}/", out manual))
                manual = new ManualResetEvent(false);

            bool signal = manual.WaitOne(timeout);
            if (signal == false)
                return null;

            // Removing the used event lets the next ProtoWrite register a fresh unsignalled one
            // for the following reply.
            if (manualResets.TryGetValue($"hmi/cc/v0/{this.uuid}/", out manual))
            {
                manual.Close();
                manualResets.Remove($"hmi/cc/v0/{this.uuid}/");
            }
            MemoryStream ms = new MemoryStream();
            lock (buff)
            {
                if (buff.TryGetValue($"hmi/cc/v0/{this.uuid}/", out List<byte> list))
                {
                    ms.Write(list.ToArray(), 0, list.Count);

                    // The bytes are copied to the stream before the buffer entry is removed, so
                    // the parsing thread works on its own copy. The next message then starts a new
                    // list and signals again.
                    Thread thread = new Thread(new ThreadStart(() => { proto.ResolvePackage(ms.ToArray()); }));
                    thread.Start();

                    buff.Remove($"hmi/cc/v0/{this.uuid}/");
                }
            }

            object resp;

            // The total wait can reach about 6000 ms with timeout at 3000: up to 3000 ms for the
            // signal and up to 3000 ms polling every 100 ms.
            DateTime deadline = DateTime.Now.AddMilliseconds(timeout);
            while (DateTime.Now < deadline)
            {
                if (RespFactoryRepository.Instance().GetAndRemove(seqid, out resp))
                {
                    switch (resp)
                    {
                        case LinkCmdRespPackage respPackage:
                            {
                                if (respPackage.SeqId == seqid)
                                {
                                    // A matching response is returned only if a request with the
                                    // same sequence id can be taken out of AckFactoryRepository.
                                    // Otherwise the loop keeps polling until the deadline.
                                    if (AckFactoryRepository.Instance().GetAndRemove(seqid, out LinkCmdReqPackage reqPackage))
                                    {
                                        return respPackage;
                                    }
                                }
                                else
                                {
                                    // A response filed under a different sequence id is put back
                                    // under its own id so another waiter can still find it.
                                    RespFactoryRepository.Instance().Add(respPackage.SeqId, respPackage);
                                }

                                break;
                            }
                    }
                }

                Thread.Sleep(100);
            }
            return null;
        }


        private void MqttReciveMsg(object sender, uPLibrary.Networking.M2Mqtt.Messages.MqttMsgPublishEventArgs e)
        {
            if (e.Topic == null || !buffLock.ContainsKey(e.Topic))
                return;

            lock (buff)
            {
                // Only the first chunk of a reply creates the list and sets the event. Later
                // chunks are appended until WaitResp removes the buffer.
                if (!buff.ContainsKey(e.Topic))
                {
                    buff.Add(e.Topic, new List<byte>());
                    buff[e.Topic].AddRange(e.Message);
                    if (manualResets.TryGetValue(e.Topic, out ManualResetEvent reset))
                        reset.Set();
                }
                else
                {
                    buff[e.Topic].AddRange(e.Message);
                }
            }
        }

        public bool DisConnect()
        {
            mqttClient?.Disconnect();
            // Clearing the client makes ProtoWrite return 0 and Subscribe do nothing until Connect
            // runs again.
            mqttClient = null;
            return true;

        }

        public int ProtoRead(byte[] data, int len)
        {
            return 0;
        }

        public int ProtoWrite(byte[] data, int len)
        {
            // The event is created before publishing so that a reply arriving right after the
            // publish has something to signal.
            if (!manualResets.ContainsKey($"hmi/cc/v0/{this.uuid}/"))
            {
                manualResets.Add($"hmi/cc/v0/{this.uuid}/", new ManualResetEvent(false));
            }
            if (mqttClient == null)
                return 0;

           publishTopic.Add($"hmi/pd/v0/{this.uuid}/");

            // Returns the message id assigned by the M2Mqtt Publish call, or 0 above when there is
            // no client.
            return mqttClient.Publish($"hmi/pd/v0/{this.uuid}/", data);
        }

        public void Subscribe(string topicHead, string topicBody)
        {
            if (mqttClient == null)
                return;

            publishTopic.Add(topicHead);
            receiveTopic.Add(topicHead + topicBody);

            // Every listed topic is subscribed at QoS 0. For example, on the third Subscribe after
            // Connect, three topics and three QoS bytes are sent.
            var qosLevels = new byte[receiveTopic.Count];
            for (int i = 0; i < qosLevels.Length; i++)
                qosLevels[i] = uPLibrary.Networking.M2Mqtt.Messages.MqttMsgBase.QOS_LEVEL_AT_MOST_ONCE;

            this.mqttClient.Subscribe(receiveTopic.ToArray(), qosLevels);
        }

        public void UnSubscribe(string topic)
        {
            try
            {
                // Does nothing when there is no client or it is not connected, and any exception
                // from Unsubscribe is ignored.
                if (mqttClient == null || !mqttClient.IsConnected)
                    return;
                mqttClient.Unsubscribe(new string[] { topic });
            }
            catch { }
        }
    }
}
