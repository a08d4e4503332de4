using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Link.V2;
using Hmi.Link.V2.Beans;

namespace Hmi.Informationize
{
    /// <summary>
    /// The informationize window's connection to one panel: 004's link client, and the panel's
    /// settings (the project) read from it when connecting and written back by UploadProject.
    /// </summary>
    public class InformationizeHelper
    {
        private readonly IReadWriteHmiInfo hmiLink;

        public InformationizeHelper(IReadWriteHmiInfo link)
        {
            hmiLink = link;
        }

        public string Ip { get; private set; }

        public int Port { get; private set; }

        /// <summary>
        /// The panel's topic head over MQTT (hmi/pd/v0/{device id}/); null over TCP.
        /// </summary>
        public string Topic { get; private set; }

        /// <summary>
        /// The transfer channel (0 to 3) that the serial panel forwards on.
        /// </summary>
        public int ConnectPortNum { get; set; }

        /// <summary>
        /// The panel's settings as last read or published.
        /// </summary>
        public LinkProjectWithHMIInfo AllInfo { get; set; }

        /// <summary>
        /// Connects over TCP to the panel at ip:port, or, given the panel's device id, over MQTT
        /// through the broker at ip:port; checks the password against the panel's device id and
        /// reads the panel's settings. A refused password closes the link and throws.
        /// </summary>
        public static InformationizeHelper Connect(string ip, int port, string password, string mqttDeviceId = null)
        {
            bool mqtt = !string.IsNullOrEmpty(mqttDeviceId);
            IReadWriteHmiInfo link = mqtt ? new MqttGeneralClient() : new LinkGeneralClient();
            if (!((ILinkClient)link).Connect(mqtt ? ClientParam.NewMqttClientParam(ip, port, null, null, null) : ClientParam.NewLinkClientParam(ip, port)))
            {
                throw new InvalidOperationException("the broker refused the connection");
            }
            (link as LinkGeneralClient)?.CreatNewTcp();
            InformationizeHelper helper = new InformationizeHelper(link) { Ip = ip, Port = port, Topic = mqtt ? "hmi/pd/v0/" + mqttDeviceId + "/" : null };
            string deviceId = mqtt ? mqttDeviceId : link.GetDeviceInfo().DeviceID;
            if (!link.DevicePasswordCheck(new PasswordCheckParamter { DeviceID = deviceId, Password = password ?? "" }, helper.Topic))
            {
                ((ILinkClient)link).DisConnect();
                throw new UnauthorizedAccessException("password refused by " + deviceId);
            }
            helper.RefreshAllInfo();
            return helper;
        }

        /// <summary>
        /// Reads the panel's settings; the network page shows its network settings from NetConfigLocal.
        /// </summary>
        public void RefreshAllInfo()
        {
            AllInfo = hmiLink.AllInfoRefresh(Topic);
            NetConfigLocal = NetConfigLocal.ConvertToLocal(AllInfo.Prj.NetCnf ?? new NetConfig());
        }

        public IReadWriteHmiInfo GetHmiLink()
        {
            return hmiLink;
        }

        /// <summary>
        /// The adapter the link runs over: the TCP client itself, or a ZSRLinkAdapter over a uart.
        /// </summary>
        public object GetHmiLinkAdapter()
        {
            return hmiLink.GetHmiLinkAdapter();
        }

        /// <summary>
        /// The way between this computer and the panel that the pages set.
        /// </summary>
        public NetConfigLocal NetConfigLocal { get; set; } = new NetConfigLocal();

        public DataOpretion DataOpretion { get; } = new DataOpretion();

        /// <summary>
        /// The page whose dialog was opened last.
        /// </summary>
        public string ClientDialogPage { get; private set; }

        public void OpenClientDialog(string pageName)
        {
            ClientDialogPage = pageName;
        }

        /// <summary>
        /// Keeps the way the link reports as current.
        /// </summary>
        public void UpdateCurrentNetAccess(NetAccessTypeEnum netAccessType, bool fromLink)
        {
            NetConfigLocal.NetAccessType.Normal = netAccessType;
        }

        /// <summary>
        /// The source texts of the pages' keys (from their comments), through the language table.
        /// </summary>
        private static readonly Dictionary<string, string> Texts = new Dictionary<string, string>
        {
            { "TextForFrmMain97", "请选择" },
            { "TextForDownloadPage15", "串口、USB" },
            { "TextForDownloadPage16", "串口2、VPN" },
            { "TextForNetCheckPage1", "请先配置网口" },
            { "TextForNetCheckPage2", "扫描网络" },
            { "TextForNetCheckPage3", "以太网口" },
            { "TextForNetCheckPage4", "PC USB接口(U口)" },
            { "TextForNetCheckPage7", "请选择联机方式!" },
        };

        public string GetLangaugerString(string key)
        {
            return LanguageHelper.Ins.GetValueFromText(Texts.TryGetValue(key, out string text) ? text : key);
        }

        private readonly Dictionary<string, object> points = new Dictionary<string, object>();

        /// <summary>
        /// True once the panel's settings were read.
        /// </summary>
        public bool IsDevDownloaddone => AllInfo != null;

        public bool IsConnectToDev()
        {
            return hmiLink is ILinkClient link && link.IsConnected;
        }

        /// <summary>
        /// A point's value as text, or null when it has none.
        /// </summary>
        public string GetPointValue(string name)
        {
            lock (points)
            {
                return points.TryGetValue(name, out object value) ? value?.ToString() : null;
            }
        }

        public void SetPointValue(string name, string value)
        {
            lock (points)
            {
                points[name] = value;
            }
        }

        /// <summary>
        /// A point's value as a number, or null when it has none or is not a number.
        /// </summary>
        public int? GetIntPointValue(string name)
        {
            return int.TryParse(GetPointValue(name), out int value) ? value : null;
        }

        public void SetIntPointValue(string name, int value)
        {
            SetPointValue(name, value.ToString());
        }

        public T GetEnumPointValue<T>(string name) where T : struct
        {
            return (T)Enum.ToObject(typeof(T), GetIntPointValue(name) ?? 0);
        }

        /// <summary>
        /// A switch point's state object (such as a VirUseCount), given when it is set.
        /// </summary>
        public bool GetSwitchPointValue(string name, out object value)
        {
            lock (points)
            {
                return points.TryGetValue(name, out value) && value != null;
            }
        }

        public NetAccessTypeEnum GetNetAccessType()
        {
            return GetEnumPointValue<NetAccessTypeEnum>(Protocol.NetAccessType);
        }

        /// <summary>
        /// True when the panel's lower network goes over a serial port (serial or SMS).
        /// </summary>
        public bool IsNetUseSerial()
        {
            NetAccessTypeEnum type = GetNetAccessType();
            return type == NetAccessTypeEnum.NetAccess_Serial || type == NetAccessTypeEnum.NetAccess_SMS;
        }

        public string GetDNSServer()
        {
            return GetPointValue("DNSServer");
        }

        /// <summary>
        /// The one-based choice of the way to the panel (NetAccessTypeTwoChoose).
        /// </summary>
        public int GetNetworkAccessGroupIndex()
        {
            return NetConfigLocal.NetAccessTypeTwoChoose.Normal;
        }

        public void ShowMsgBox(string text, string caption = "")
        {
            MessageBox.Show(text, caption);
        }

        /// <summary>
        /// Writes the held settings, with the network settings that the network page gives, to the panel;
        /// a refusal throws.
        /// </summary>
        public void UploadProject(NetConfigLocal net = null)
        {
            if (net != null)
            {
                NetConfigLocal = net;
                AllInfo.Prj.NetCnf = NetConfigLocal.ConvertToNet(net);
            }
            if (!hmiLink.AllInfoDownLoad(AllInfo.Prj, Topic))
            {
                throw new InvalidOperationException("the panel refused the project");
            }
        }
    }
}
