/*
 * Tests the version-2 panel link from the PC side against a LinkV2PanelStandIn, first over TCP
 * with LinkGeneralClient and then over MQTT with MqttGeneralClient through a local mosquitto
 * broker. It also tests the frame, answer, protobuf and JSON encodings that both links rest on.
 * Each TCP test builds a new panel with password "1234", seeds two scanned Wi-Fi networks, starts
 * the panel on a port the OS picks and connects a client. Every MQTT test in its class shares one
 * broker process through an xUnit class fixture and addresses the panel by a topic head. Most jobs
 * are checked by reading, changing and writing settings through the client, then reading the panel
 * object's fields or running flags.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Google.Protobuf;
using Hmi.Link.V2;
using Hmi.Link.V2.Beans;
using Hmi.Link.V2.Exceptions;
using Hmi.Link.V2.Package;
using Hmi.Stubs.Panel;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Hmi.Tests
{
    /// <summary>
    /// The panel settings jobs of 004 over TCP (LinkGeneralClient) against the stand-in panel.
    /// </summary>
    public class LinkV2TcpTests : IDisposable
    {
        /// <summary>
        /// The password given here is the one the password-check tests expect to be accepted.
        /// </summary>
        private readonly LinkV2PanelStandIn panel = new LinkV2PanelStandIn("1234");
        private readonly LinkGeneralClient client = new LinkGeneralClient();

        public LinkV2TcpTests()
        {
            // The networks are added as "shop" (signal 5) and then "office" (signal 2). The scan
            // test expects "office" first, so the order the client returns comes from the signal
            // level, not from insertion order.
            panel.Scan.scan_infos.Add(new ScanWifiItem { SSId = "shop", signal_level = 5 });
            panel.Scan.scan_infos.Add(new ScanWifiItem { SSId = "office", signal_level = 2 });
            // Port 0 lets the OS choose a free port. The next line reads the chosen port back from
            // panel.TcpPort.
            panel.StartTcp(0);
            client.Connect(ClientParam.NewLinkClientParam("127.0.0.1", panel.TcpPort, 5000));
            client.CreatNewTcp();
        }

        public void Dispose()
        {
            panel.Dispose();
        }

        [Fact]
        public void PasswordCheckAcceptsTheRightPasswordOnly()
        {
            // Both calls use the same device id, so only the password decides the result.
            Assert.True(client.DevicePasswordCheck(new PasswordCheckParamter { DeviceID = "HMI-0001", Password = "1234" }));
            Assert.False(client.DevicePasswordCheck(new PasswordCheckParamter { DeviceID = "HMI-0001", Password = "4321" }));
        }

        [Fact]
        public void DeviceInfoIsRead()
        {
            Assert.Equal("Panel", client.GetDeviceInfo().DevName);
        }

        [Fact]
        public void WholeConfigurationIsReadAndDownloaded()
        {
            // The whole project is read, and only Prj is written back. The VNC port then found on
            // panel.Vnc shows that the download reached the panel and was applied there.
            LinkProjectWithHMIInfo all = client.AllInfoRefresh();
            all.Prj.VncCnf.ListenPort = 5999;
            Assert.True(client.AllInfoDownLoad(all.Prj));
            Assert.Equal(5999, panel.Vnc.ListenPort);
        }

        [Fact]
        public void StatusAndWifiInfoAreRead()
        {
            // This is set on the panel before the read, so the Wi-Fi info refresh has a connected
            // network to report.
            panel.ConnectedSsid = "shop";
            Assert.Equal("CPU", client.StatusInfoRefresh().Items[0].Name);
            Assert.Equal("shop", client.StatusInfoWifiInfoRefresh().Value);
        }

        [Fact]
        public void NetConfigLocalCarriesThePanelsWayAndItsUnitBothWays()
        {
            NetConfigLocal local = new NetConfigLocal { FirstUnit = new SerialTransConfig { PortName = "COM2", BaudRate = "9600" } };
            local.NetAccessType.Normal = NetAccessTypeEnum.SerialPort2AndVpn;
            // This is a full round trip: local form to protobuf NetConfig, then to wire bytes,
            // back to NetConfig, and then to local again. The access type and the serial unit's
            // port and baud rate must survive every step.
            NetConfigLocal back = NetConfigLocal.ConvertToLocal(NetConfig.Parser.ParseFrom(NetConfigLocal.ConvertToNet(local).ToByteArray()));
            Assert.Equal(NetAccessTypeEnum.SerialPort2AndVpn, back.NetAccessType.Normal);
            Assert.Equal("COM2 9600", ((SerialTransConfig)back.FirstUnit).PortName + " " + ((SerialTransConfig)back.FirstUnit).BaudRate);
            // A way the window has no settings control for keeps no unit.
            Assert.Null(NetConfigLocal.ConvertToLocal(new NetConfig { FirstNetAccessType = NetAccessTypeEnum.Wired, FirstUnit = ByteString.CopyFromUtf8("x") }).FirstUnit);
        }

        [Fact]
        public void NetworkSettingsAreReadChangedAndReadBack()
        {
            // The panel starts out Wired. The unit is set to opaque bytes, and the read-back shows
            // that the panel keeps those bytes unchanged together with the new access type.
            NetConfig net = client.NetSetRefresh();
            Assert.Equal(NetAccessTypeEnum.Wired, net.FirstNetAccessType);
            net.FirstNetAccessType = NetAccessTypeEnum.Wifi;
            net.FirstUnit = ByteString.CopyFromUtf8("unit");
            Assert.True(client.NetSetDownLoad(net));
            NetConfig back = client.NetSetRefresh();
            Assert.Equal(NetAccessTypeEnum.Wifi, back.FirstNetAccessType);
            Assert.Equal("unit", back.FirstUnit.ToStringUtf8());
        }

        [Fact]
        public void WifiScanIsSortedWeakestFirstAndOnlyAFoundNetworkConnects()
        {
            // "office" (signal 2) comes ahead of "shop" (signal 5), so the scan list is in
            // ascending signal level.
            Assert.Equal("office", client.NetSetScanSub().scan_infos[0].SSId);
            Assert.Equal((int)LinkResult.ACK_OK, client.NetSetConnect(new WifiParam { Ssid = "shop" }));
            // "elsewhere" is not in the scan list, so the connect is refused. ConnectedSsid stays
            // "shop" from the previous call.
            Assert.NotEqual((int)LinkResult.ACK_OK, client.NetSetConnect(new WifiParam { Ssid = "elsewhere" }));
            Assert.Equal("shop", panel.ConnectedSsid);
        }

        [Fact]
        public void VncSettingsAreWrittenAndVncStartsAndStops()
        {
            // The port is read, changed and written. Start and stop then toggle the panel's VNC
            // flag. The final refresh shows that port 5901 stayed through both.
            VncConfig vnc = client.RemoteSetRefresh();
            vnc.ListenPort = 5901;
            Assert.True(client.RemoteSetDownLoad(vnc));
            Assert.True(client.RemoteSetStartVnc(vnc));
            Assert.True(panel.VncRunning);
            Assert.True(client.RemoteSetStopVnc(vnc));
            Assert.False(panel.VncRunning);
            Assert.Equal(5901, client.RemoteSetRefresh().ListenPort);
        }

        [Fact]
        public void PassThroughSettingsAndSerialAndVpnStartStop()
        {
            // Writing the VPN address is checked directly on panel.Trans. Serial and VPN are then
            // each started and stopped, and each toggles its own running flag on the panel.
            TransConfig trans = client.TransmissionRefresh();
            trans.NetTrans.VpnAdress = "vpn.local";
            Assert.True(client.TransmissionDownLoad(trans));
            Assert.Equal("vpn.local", panel.Trans.NetTrans.VpnAdress);
            Assert.True(client.TransmissionStartSerialPort(new SerialTransParamter()));
            Assert.True(panel.SerialRunning);
            Assert.True(client.TransmissionStopSerialPort(new SerialTransParamter()));
            Assert.False(panel.SerialRunning);
            Assert.True(client.TransmissionStartVpn(new NetTransParamter { VpnAdress = "vpn2" }));
            Assert.True(panel.VpnRunning);
            Assert.True(client.TransmissionStopVpn(new NetTransParamter()));
            Assert.False(panel.VpnRunning);
        }

        [Fact]
        public void MqttPublishSettingsAreWrittenAndPublishingRestarts()
        {
            // After the write, a fresh refresh returns the new server IP. A single restart call
            // raises the panel's restart count to exactly 1.
            MQTTConfig mqtt = client.MqttAndPublishRefresh();
            mqtt.IsEnableMQTT = true;
            mqtt.ServerCnf = new ServerParam { SeverIP = "10.0.0.9", UserName = "hmi" };
            Assert.True(client.MqttAndPublishDownLoad(mqtt));
            Assert.Equal("10.0.0.9", client.MqttAndPublishRefresh().ServerCnf.SeverIP);
            Assert.True(client.MqttAndPublishRestart());
            Assert.Equal(1, panel.MqttRestarts);
        }

        [Fact]
        public void AMissingParameterSendsNothing()
        {
            var offline = new LinkGeneralClient();
            // FreePort gives a port with no listener on it, so this client has no panel to reach.
            offline.Connect(ClientParam.NewLinkClientParam("127.0.0.1", FreePort(), 1000));
            offline.CreatNewTcp();
            // Even with no panel, a null parameter returns PARAM_NULL from NetSetConnect and false
            // from NetSetDownLoad.
            Assert.Equal((int)LinkResult.PARAM_NULL, offline.NetSetConnect(null));
            Assert.False(offline.NetSetDownLoad(null));
        }

        [Fact]
        public void NoPanelThrowsRequestResultException()
        {
            var offline = new LinkGeneralClient();
            offline.Connect(ClientParam.NewLinkClientParam("127.0.0.1", FreePort(), 1000));
            offline.CreatNewTcp();
            // With nothing listening, the refresh throws. The exception's Cmd names the command
            // that failed, here NetSetCmd.
            var ex = Assert.Throws<RequestResultException>(() => offline.NetSetRefresh());
            Assert.Equal(LinkCodeAndTopic.NetSetCmd, ex.Cmd);
        }

        /// <summary>
        /// Binding to port 0 on loopback makes the OS assign a free port. The number is read from
        /// LocalEndpoint and the listener is stopped, so the caller gets a port with no listener on
        /// it at that moment.
        /// </summary>
        internal static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }

    /// <summary>
    /// The frame and JSON rules that the TCP and MQTT links rest on.
    /// </summary>
    public class LinkV2FrameTests
    {
        [Fact]
        public void AFrameIsTheTenByteHeaderThenThePayload()
        {
            var header = new LinkPackageHeader { SeqID = 0x0102, Ver = 1, Mark = 1, Cmd = 5, SubCmd = 3 };
            // The header is 10 bytes and the payload 3, so the frame is 13 bytes long.
            byte[] frame = new LinkPackage(header, new byte[] { 9, 8, 7 }).ToBytes();
            Assert.Equal(10, LinkPackageHeader.Size());
            Assert.Equal(13, frame.Length);

            // Reading is done in two Init steps. The first is given the frame with length 10, so
            // it reads only the header, and PayloadLen then reports 3. The second is given exactly
            // that many payload bytes and fills Payload.
            var read = new LinkPackage();
            Assert.True(read.Init(frame, LinkPackageHeader.Size()));
            Assert.Equal(3, read.PayloadLen());
            Assert.True(read.Init(new byte[] { 9, 8, 7 }, 3));
            Assert.Equal(new byte[] { 9, 8, 7 }, read.Payload);
            Assert.Equal(5, read.Cmd);
            Assert.Equal(3, read.SubCmd);
            // 0x0102 is 258. The two sequence-id bytes come back in the same order they were
            // written.
            Assert.Equal(0x0102, read.SeqID);
            Assert.False(read.IsAck);
            Assert.False(read.Init(new byte[2], 2));
        }

        [Fact]
        public void AnAnswerHasItsCodeAtByteTwoAndItsJsonFromByteThree()
        {
            // The code is taken from index 2 (1 here), and the data runs from index 3 to the end
            // ("{}").
            AckResult ack = AckResult.New(new byte[] { 5, 0, 1, (byte)'{', (byte)'}' });
            Assert.Equal(1, ack.Code);
            Assert.Equal("{}", Encoding.UTF8.GetString(ack.Data));
            // Three bytes carry a code but no data, so Data is null. Two bytes lack the code byte,
            // so New returns null.
            Assert.Null(AckResult.New(new byte[] { 5, 0, 0 }).Data);
            Assert.Null(AckResult.New(new byte[] { 5, 0 }));
        }

        [Fact]
        public void TheRequestCarriesCommandAndJsonInProtobufFields()
        {
            // Data holds the JSON bytes of the parameter inside the protobuf MsgObj. Code and Ext
            // travel as their own fields.
            var msg = new MsgObj { Code = 5, Ext = 1, Data = JsonHelper.T2Bytes(new WifiParam { Ssid = "a" }) };
            MsgObj back = MsgObj.Parser.ParseFrom(msg.ToByteArray());
            Assert.Equal(5, back.Code);
            Assert.Equal(1, back.Ext);
            Assert.Equal("a", JsonHelper.parseJson2T<WifiParam>(back.Data, null).Ssid);
            // Empty JSON bytes parse to null rather than to an empty object.
            Assert.Null(JsonHelper.parseJson2T<WifiParam>(new byte[0], null));
        }

        [Fact]
        public void ProtobufBytesTravelAsBase64InJson()
        {
            // The bytes 0x01 0x02 0xFF Base64-encode to "AQL/". The test checks that this string
            // appears quoted in the JSON, and that parsing the JSON restores the same bytes.
            var net = new NetConfig { FirstUnit = ByteString.CopyFrom(1, 2, 255) };
            string json = Encoding.UTF8.GetString(JsonHelper.T2Bytes(net));
            Assert.Contains("\"AQL/\"", json);
            Assert.Equal(net.FirstUnit, JsonHelper.parseJson2T<NetConfig>(Encoding.UTF8.GetBytes(json), null).FirstUnit);
        }

        [Fact]
        public void TheDeviceBeansKeepTheirFieldsInProtobuf()
        {
            var info = new LinkDevInfo();
            info.Uarts.Add(new SysDevInterItem { Name = "COM1", ID = 3 });
            info.DevInfos.Add(new PrjDevInfo { DevId = 7, Name = "PLC" });
            LinkDevInfo back = LinkDevInfo.Parser.ParseFrom(info.ToByteArray());
            // Protobuf messages compare by value, so the parsed copy equals the original with its
            // repeated fields. In the same way, a different password makes two
            // PasswordCheckParamter objects unequal.
            Assert.Equal(info, back);
            Assert.Equal("COM1", back.Uarts[0].Name);
            Assert.Equal(7, back.DevInfos[0].DevId);
            var check = new PasswordCheckParamter { DeviceID = "d", Password = "p" };
            Assert.Equal("p", PasswordCheckParamter.Parser.ParseFrom(check.ToByteArray()).Password);
            Assert.NotEqual(check, new PasswordCheckParamter { DeviceID = "d", Password = "q" });
        }

        [Fact]
        public void AnMqttAnswerGivesItsPlainDataAsAValue()
        {
            // ToCaseSimpleRET copies the JSON "DATA" member to rep.DATA. When "DATA" is absent,
            // DATA is null, so the field is nullable.
            MQTT_COMMON_S_REP rep = JToken.Parse("{\"DATA\":true,\"ERRCODE\":0}").ToCaseSimpleRET();
            Assert.True(rep.DATA);
            Assert.Null(JToken.Parse("{}").ToCaseSimpleRET().DATA);
        }
    }

    /// <summary>
    /// A mosquitto broker on 127.0.0.1 for the MQTT tests; its port is the setting
    /// HMI_TEST_MQTT_PORT, else a free port.
    /// </summary>
    public class MosquittoFixture : IDisposable
    {
        /// <summary>
        /// This is the mosquitto process that the fixture starts in its constructor and kills in
        /// Dispose.
        /// </summary>
        private readonly Process broker;
        public readonly int Port;

        public MosquittoFixture()
        {
            string setting = Environment.GetEnvironmentVariable("HMI_TEST_MQTT_PORT");
            // When HMI_TEST_MQTT_PORT is set, it must be an integer, or int.Parse throws. When it
            // is unset or empty, a free port is picked.
            Port = string.IsNullOrEmpty(setting) ? LinkV2TcpTests.FreePort() : int.Parse(setting);
            // The absolute path is used when it exists. Otherwise the bare name leaves the lookup
            // to the system PATH.
            string mosquitto = System.IO.File.Exists("/usr/sbin/mosquitto") ? "/usr/sbin/mosquitto" : "mosquitto";
            broker = Process.Start(new ProcessStartInfo(mosquitto, "-p " + Port) { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
            // The port is polled up to 50 times, 100 ms apart, for about 5 seconds. If the broker
            // never listens, the constructor still returns, and the MQTT tests then fail at client
            // Connect.
            for (int i = 0; i < 50 && !Listening(); i++) Thread.Sleep(100);
        }

        private bool Listening()
        {
            try
            {
                // A successful connect, immediately disposed, means the broker is accepting
                // connections. A SocketException means it is not listening yet.
                using (new TcpClient("127.0.0.1", Port)) return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        public void Dispose()
        {
            // Kill is only called while the process is still running.
            if (!broker.HasExited) broker.Kill();
            broker.Dispose();
        }
    }

    /// <summary>
    /// The same jobs over MQTT (MqttGeneralClient) against the stand-in panel, through the broker.
    /// </summary>
    public class LinkV2MqttTests : IClassFixture<MosquittoFixture>, IDisposable
    {
        /// <summary>
        /// The same topic head is given to the panel and to every client call, so both sides use
        /// the same topics.
        /// </summary>
        private const string TopicHead = "hmi/pd/v0/panel-test/";
        private readonly LinkV2PanelStandIn panel = new LinkV2PanelStandIn("1234");
        private readonly MqttGeneralClient client = new MqttGeneralClient();

        public LinkV2MqttTests(MosquittoFixture broker)
        {
            panel.Scan.scan_infos.Add(new ScanWifiItem { SSId = "shop", signal_level = 5 });
            panel.StartMqtt("127.0.0.1", broker.Port, TopicHead);
            // The client id is "pc-test". Connect must succeed here, or every test in the class
            // fails during setup.
            Assert.True(client.Connect(ClientParam.NewMqttClientParam("127.0.0.1", broker.Port, "pc-test", null, null)));
        }

        public void Dispose()
        {
            // The client disconnects before the panel is disposed.
            client.DisConnect();
            panel.Dispose();
        }

        [Fact]
        public void PasswordCheckAcceptsTheRightPasswordOnly()
        {
            // Over MQTT the password check is sent without a DeviceID.
            Assert.True(client.DevicePasswordCheck(new PasswordCheckParamter { Password = "1234" }, TopicHead));
            Assert.False(client.DevicePasswordCheck(new PasswordCheckParamter { Password = "0000" }, TopicHead));
        }

        [Fact]
        public void DeviceInfoIsRead()
        {
            AboxDeviceInfo info = client.GetDeviceInfo(TopicHead);
            Assert.Equal("1", info.DevType);
            Assert.Equal("2026-01-01", info.SysVer);
        }

        [Fact]
        public void WholeConfigurationIsReadAndDownloaded()
        {
            LinkProjectWithHMIInfo all = client.AllInfoRefresh(TopicHead);
            // The expected value is 5, written as the length of "2.0.0".
            Assert.Equal((uint)"2.0.0".Length, all.HMISoftVer);
            // Over MQTT the project is reached through LinkProject, not Prj as on TCP.
            all.LinkProject.VncCnf.ListenPort = 5999;
            Assert.True(client.AllInfoDownLoad(all.LinkProject, TopicHead));
            Assert.Equal(5999, panel.Vnc.ListenPort);
        }

        [Fact]
        public void StatusIsRead()
        {
            Assert.Equal("12%", client.StatusInfoRefresh(TopicHead).Items[0].Value);
        }

        [Fact]
        public void NetworkSettingsAreReadChangedAndReadBack()
        {
            NetConfig net = client.NetSetRefresh(TopicHead);
            Assert.Equal(NetAccessTypeEnum.Wired, net.FirstNetAccessType);
            net.FirstNetAccessType = NetAccessTypeEnum.FourG;
            Assert.True(client.NetSetDownLoad(net, TopicHead));
            Assert.Equal(NetAccessTypeEnum.FourG, client.NetSetRefresh(TopicHead).FirstNetAccessType);
            // Over MQTT the scan list is in Items, and a successful connect is checked against 1
            // rather than ACK_OK.
            Assert.Equal("shop", client.NetSetScanSub(TopicHead).Items[0].SSId);
            Assert.Equal(1, client.NetSetConnect(new WifiParam { Ssid = "shop" }, TopicHead));
        }

        [Fact]
        public void VncSettingsAreWrittenAndVncStartsAndStops()
        {
            Assert.True(client.RemoteSetDownLoad(new VncConfig { DevIP = "127.0.0.1", ListenPort = 5902 }, TopicHead));
            Assert.Equal(5902, client.RemoteSetRefresh(TopicHead).ListenPort);
            // The panel's own VNC config is passed to start and stop.
            Assert.True(client.RemoteSetStartVnc(panel.Vnc, TopicHead));
            Assert.True(panel.VncRunning);
            Assert.True(client.RemoteSetStopVnc(panel.Vnc, TopicHead));
            Assert.False(panel.VncRunning);
        }

        [Fact]
        public void PassThroughSettingsAndVpnStartStop()
        {
            // The value is set on the panel first, then read through the client, where it arrives
            // under NetTransParamter.
            panel.Trans.NetTrans.VpnAdress = "vpn.local";
            Assert.Equal("vpn.local", client.TransmissionRefresh(TopicHead).NetTransParamter.VpnAdress);
            Assert.True(client.TransmissionStartVpn(new NetTransParamter { VpnAdress = "vpn2" }, TopicHead));
            Assert.True(panel.VpnRunning);
            // Stopping the serial port returns true even though it was never started in this test.
            Assert.True(client.TransmissionStopSerialPort(new SerialTransParamter(), TopicHead));
            Assert.False(panel.SerialRunning);
        }

        [Fact]
        public void MqttPublishSettingsAreWrittenAndPublishingRestarts()
        {
            Assert.True(client.MqttAndPublishDownLoad(new MQTTConfig { IsEnableMQTT = true }, TopicHead));
            Assert.True(client.MqttAndPublishRefresh(TopicHead).IsEnableMQTT);
            Assert.True(client.MqttAndPublishRestart(TopicHead));
            Assert.Equal(1, panel.MqttRestarts);
        }

        [Fact]
        public void NoTopicHeadThrows()
        {
            // The overload without a topic head is expected to throw. Assert.Throws<Exception>
            // passes only for exactly Exception, not for a subclass.
            Assert.Throws<Exception>(() => client.NetSetDownLoad(new NetConfig()));
        }
    }
}
