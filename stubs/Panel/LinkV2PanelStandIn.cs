// Stand-in for the HMI panel's settings service (a device, not rebuilt here). It answers the
// requests of 004_HmiLinkV2 (LinkGeneralClient over TCP, MqttGeneralClient over an MQTT broker)
// from the settings it holds, and keeps what is written to it. It listens on 127.0.0.1; the TCP
// port, the broker's port and the topic head are given by whoever starts it (a test or a run).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Hmi.Link.V2;
using Hmi.Link.V2.Beans;
using Hmi.Link.V2.Package;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using uPLibrary.Networking.M2Mqtt;
using uPLibrary.Networking.M2Mqtt.Messages;
using static Hmi.Link.V2.MqttGeneralCmd;

namespace Hmi.Stubs.Panel
{
    public class LinkV2PanelStandIn : IDisposable
    {
        /// <summary>Result codes of the TCP answers: 0 success, 1 refused, 2 unknown command.</summary>
        public const byte Ok = 0, Refused = 1, Unknown = 2;

        public string DeviceID = "HMI-0001";
        public string Password;
        public NetConfig Net = new NetConfig { FirstNetAccessType = NetAccessTypeEnum.Wired, IsAutoSwitchAccess = true };
        public VncConfig Vnc = new VncConfig { DevIP = "127.0.0.1", ListenPort = 5900 };
        public TransConfig Trans = new TransConfig { SerialTrans = new SerialTransParamter(), NetTrans = new NetTransParamter() };
        public MQTTConfig Mqtt = new MQTTConfig();
        public LinkSysInfo Sys = new LinkSysInfo { Items = new[] { new SysInfoItem { Name = "CPU", Value = "12%" } } };
        public AboxDeviceInfo Device = new AboxDeviceInfo { DeviceID = "HMI-0001", DevName = "Panel", DevType = "1", SoftVersion = "2.0.0", SysVer = "2026-01-01" };
        public ScanWIFIInfos Scan = new ScanWIFIInfos();
        public string ConnectedSsid = "";
        public bool VncRunning, SerialRunning, VpnRunning;
        public int MqttRestarts;
        /// <summary>Told of each request received (the stand-in panel program prints them).</summary>
        public Action<string> Received;

        private TcpListener listener;
        private MqttClient mqtt;
        private string topicHead;

        public LinkV2PanelStandIn(string password)
        {
            Password = password;
        }

        public int TcpPort => ((IPEndPoint)listener.LocalEndpoint).Port;

        /// <summary>Listens for LinkGeneralClient on 127.0.0.1:port (0 takes a free port).</summary>
        public void StartTcp(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var client = listener.AcceptTcpClient();
                        new Thread(() => Serve(client)) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            }) { IsBackground = true }.Start();
        }

        /// <summary>Answers MqttGeneralClient's requests to topicHead + S_END_Q through the broker.</summary>
        public void StartMqtt(string brokerHost, int brokerPort, string topicHead)
        {
            this.topicHead = topicHead;
            mqtt = new MqttClient(brokerHost, brokerPort, false, null, null, MqttSslProtocols.None);
            mqtt.MqttMsgPublishReceived += OnMqttRequest;
            if (mqtt.Connect("panel-" + DeviceID, null, null) != MqttMsgConnack.CONN_ACCEPTED)
            {
                throw new InvalidOperationException("the broker refused the panel");
            }
            mqtt.Subscribe(new[] { topicHead + S_END_Q }, new[] { MqttMsgBase.QOS_LEVEL_AT_LEAST_ONCE });
        }

        public void Dispose()
        {
            listener?.Stop();
            if (mqtt != null && mqtt.IsConnected) mqtt.Disconnect();
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                var stream = client.GetStream();
                while (true)
                {
                    byte[] head = Read(stream, LinkPackageHeader.Size());
                    if (head == null) return;
                    var request = new LinkPackage();
                    request.Init(head, head.Length);
                    byte[] payload = Read(stream, request.PayloadLen());
                    if (payload == null) return;
                    MsgObj msg = MsgObj.Parser.ParseFrom(payload);
                    byte code = AnswerTcp(msg.Code, msg.Ext, msg.Data == null ? "" : Encoding.UTF8.GetString(msg.Data), out object reply);
                    byte[] json = reply == null ? new byte[0] : JsonHelper.T2Bytes(reply);
                    var answer = new byte[3 + json.Length];
                    answer[0] = msg.Code;
                    answer[1] = msg.Ext;
                    answer[2] = code;
                    json.CopyTo(answer, 3);
                    LinkPackageHeader header = request.Header;
                    header.HandleFlag = true;
                    byte[] frame = new LinkPackage(header, answer).ToBytes();
                    stream.Write(frame, 0, frame.Length);
                }
            }
        }

        private static byte[] Read(NetworkStream stream, int len)
        {
            var data = new byte[len];
            int read = 0;
            try
            {
                while (read < len)
                {
                    int n = stream.Read(data, read, len - read);
                    if (n <= 0) return null;
                    read += n;
                }
            }
            catch (System.IO.IOException)
            {
                return null;
            }
            return data;
        }

        private static T Parse<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json, JsonHelper.Settings);
        }

        /// <summary>The TCP commands of LinkCodeAndTopic; reply is the JSON object of the answer.</summary>
        private byte AnswerTcp(byte cmd, byte sub, string json, out object reply)
        {
            reply = null;
            Received?.Invoke("informationize TCP: " + cmd + "/" + sub + " " + json);
            lock (this)
            {
                switch ((cmd << 8) | sub)
                {
                    case 0x0300: reply = AllInfo(); return Ok;
                    case 0x0301: SetAll(Parse<LinkProject>(json)); return Ok;
                    case 0x0400: reply = Sys; return Ok;
                    case 0x0402: reply = new SysInfoItem { Name = "WIFI", Value = ConnectedSsid }; return Ok;
                    case 0x0500: reply = Net; return Ok;
                    case 0x0501: Net = Parse<NetConfig>(json); return Ok;
                    case 0x0502: reply = Scan; return Ok;
                    case 0x0503: return ConnectWifi(Parse<WifiParam>(json)) ? Ok : Refused;
                    case 0x0600: reply = Vnc; return Ok;
                    case 0x0601: Vnc = Parse<VncConfig>(json); return Ok;
                    case 0x0602: Vnc = Parse<VncConfig>(json); VncRunning = true; return Ok;
                    case 0x0603: VncRunning = false; return Ok;
                    // Refresh and serial start share 07/00, download and serial stop 07/01: an
                    // empty request is a refresh, a TransConfig names SerialTrans or NetTrans.
                    case 0x0700:
                        if (json.Length == 0) { reply = Trans; return Ok; }
                        Trans.SerialTrans = Parse<SerialTransParamter>(json); SerialRunning = true; return Ok;
                    case 0x0701:
                        var obj = JObject.Parse(json);
                        if (obj["SerialTrans"] != null || obj["NetTrans"] != null) Trans = obj.ToObject<TransConfig>(JsonSerializer.Create(JsonHelper.Settings));
                        else SerialRunning = false;
                        return Ok;
                    case 0x0702: Trans.NetTrans = Parse<NetTransParamter>(json); VpnRunning = true; return Ok;
                    case 0x0703: VpnRunning = false; return Ok;
                    case 0x0800: reply = Mqtt; return Ok;
                    case 0x0801: Mqtt = Parse<MQTTConfig>(json); return Ok;
                    case 0x0803: MqttRestarts++; return Ok;
                    case 0x0900: return PasswordRight(Parse<PasswordCheckParamter>(json)) ? Ok : Refused;
                    case 0x0901: reply = Device; return Ok;
                }
            }
            return Unknown;
        }

        private LinkProjectWithHMIInfo AllInfo()
        {
            return new LinkProjectWithHMIInfo { SysInfo = Sys, Prj = new LinkProject { NetCnf = Net, VncCnf = Vnc, TransCnf = Trans, MqttCnf = Mqtt }, DevInfo = new LinkDevInfo() };
        }

        private void SetAll(LinkProject project)
        {
            Net = project.NetCnf ?? Net;
            Vnc = project.VncCnf ?? Vnc;
            Trans = project.TransCnf ?? Trans;
            Mqtt = project.MqttCnf ?? Mqtt;
        }

        private bool PasswordRight(PasswordCheckParamter check)
        {
            return check != null && check.Password == Password;
        }

        private bool ConnectWifi(WifiParam wifi)
        {
            foreach (var item in Scan.scan_infos)
            {
                if (item.SSId == wifi.Ssid)
                {
                    ConnectedSsid = wifi.Ssid;
                    return true;
                }
            }
            return false;
        }

        private void OnMqttRequest(object sender, MqttMsgPublishEventArgs e)
        {
            Received?.Invoke("informationize MQTT: " + Encoding.UTF8.GetString(e.Message));
            var request = JsonConvert.DeserializeObject<MqttCmd>(Encoding.UTF8.GetString(e.Message), JsonHelper.Settings);
            var data = request.DATA as JToken;
            var answer = new MqttMsg { CMD = request.CMD, SUBCMD = request.SUBCMD, FROM = FROM_DEV, Data = "OK" };
            var payload = new Dictionary<string, object>();
            lock (this)
            {
                if (request.CMD == ABOX_DEVICE_PASSWD_C && request.SUBCMD == ABOX_DEVICE_PASSWD_C_S)
                    payload["DATA"] = PasswordRight(To<PasswordCheckParamter>(data));
                else if (request.CMD == ABOX_NORMAL_INFO_INFO_SET && request.SUBCMD == ABOX_NORMAL_INFO_INFO_C)
                    payload["MATE"] = Mate();
                else if (request.CMD != ABOX_DEVICE_SET)
                    answer.RESULT = Unknown;
                else
                    switch (request.SUBCMD)
                    {
                        case ABOX_DEVICE_INFO_REQ:
                            var project = AllInfo().Prj;
                            project.HMIVer = new HmiSoftVersion { SoftWareVersion = Device.SoftVersion };
                            payload["BASE_CFG"] = project;
                            break;
                        case ABOX_DEVICE_INFO_IND: SetAll(To<LinkProject>(data)); break;
                        case ABOX_DEVICE_LCD_STATUE_REQ: payload["SYSTEM"] = Sys; break;
                        case ABOX_DEVICE_NETSET_REQ: payload["NET"] = Net; break;
                        case ABOX_DEVICE_NETSET_IND: Net = To<NetConfig>(data); break;
                        case ABOX_DEVICE_NETSET_WIFICONNECTREQ: payload["SCANWIFI"] = Scan; break;
                        case ABOX_DEVICE_NETSET_WIFICONNECTIND:
                            var wifi = To<HmiWifiConfig>(data);
                            if (!ConnectWifi(new WifiParam { Ssid = wifi.SSID })) answer.RESULT = Refused;
                            break;
                        case ABOX_DEVICE_REMOTESET_REQ:
                            payload["REMOTE"] = new info_remote { LOCAL_IP = Vnc.DevIP, LOCAL_PORT = (uint)Vnc.ListenPort, SERVER_IP = Vnc.VpnIP, SERVER_PORT = (uint)Vnc.VpnPort, M2M_AUTH_INFO = Vnc.Vpnpassword };
                            break;
                        case ABOX_DEVICE_REMOTESET_IND: Vnc = To<VncConfig>(data); break;
                        case ABOX_DEVICE_REMOTESET_START_VNC_REQ: Vnc = To<VncConfig>(data); VncRunning = true; break;
                        case ABOX_DEVICE_REMOTESET_STOP_INF: VncRunning = false; break;
                        case ABOX_DEVICE_TRANS_REQ: payload["TRANS"] = TransInfo(); break;
                        case ABOX_DEVICE_TRANS_IND: Trans = To<TransConfig>(data); break;
                        case ABOX_DEVICE_TRANS_STARTSERIALPORT_REQ: Trans.SerialTrans = To<SerialTransParamter>(data); SerialRunning = true; break;
                        case ABOX_DEVICE_TRANS_STOPSERIALPORT_INF: SerialRunning = false; break;
                        case ABOX_DEVICE_TRANS_STARTVPN_REQ: Trans.NetTrans = To<NetTransParamter>(data); VpnRunning = true; break;
                        case ABOX_DEVICE_TRANS_STOPVPN_INF: VpnRunning = false; break;
                        case ABOX_DEVICE_PUBLISH_REQ: payload["STREAM"] = new info_stream { STREAM_CONTEXT = JsonConvert.SerializeObject(Mqtt, JsonHelper.Settings) }; break;
                        case ABOX_DEVICE_PUBLISH_IND: Mqtt = To<MQTTConfig>(data); break;
                        case ABOX_DEVICE_RESTART_INF: MqttRestarts++; break;
                        default: answer.RESULT = Unknown; break;
                    }
            }
            answer.PAYLOAD = JToken.FromObject(payload, JsonSerializer.Create(JsonHelper.Settings));
            mqtt.Publish(topicHead, JsonHelper.T2Bytes(answer), MqttMsgBase.QOS_LEVEL_AT_LEAST_ONCE, false);
        }

        private static T To<T>(JToken data)
        {
            return data == null ? default(T) : data.ToObject<T>(JsonSerializer.Create(JsonHelper.Settings));
        }

        private info_mate_res Mate()
        {
            int.TryParse(Device.DevType, out int devType);
            return new info_mate_res
            {
                VERSION_BUILD_NO = Device.Bno, HMI_TYPE = devType - 1, KEY_PORT_TYPE = 0, WORK_DIR_CRC = Device.Mid,
                VERSION_PROTOCOL_VERSION = Device.ProtoVer, SERVER_TYPE = Device.ServerType, VERSION_BOOT = (uint)Device.ProType,
                VERSION_CRC = Device.Ver, VERSION_BUILD_DATE = Device.SysVer,
                VERSION_MCU_BUS = new info_mate_res_version_mcu_bus { MCU_CRC = (uint)(Device.Crc >> 32) }
            };
        }

        private info_trans TransInfo()
        {
            var serial = Trans.SerialTrans ?? new SerialTransParamter();
            var setting = serial.SerialSetting ?? new SerialPortSetting();
            var vpn = Trans.NetTrans ?? new NetTransParamter();
            return new info_trans
            {
                TYPE = Trans.TranType, SERIAL_INDEX = serial.SerialPort,
                SERIAL_PARAM = new info_trans_serial_param { BAUD = setting.Baud, DATABITS = (uint)setting.DataBits, STOPBITS = (uint)setting.StopBits, PARITY = (uint)setting.Parity },
                VPN_PARAM = new info_trans_vpn_param { ADDR = vpn.VpnAdress, PORT = (uint)vpn.VpnPort, PASSWORD = vpn.Vpnpassword }
            };
        }
    }
}
