/*
 * Declares the protobuf enums used by the link messages. Each value carries its .proto spelling in
 * an OriginalName attribute, which Google.Protobuf uses as the enum name in JSON; the wire carries
 * only the number. Several enums give two names the number 0, so a received 0 cannot tell those
 * names apart.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
namespace Hmi.Link.ProtoBufUnits
{
    public enum ReadDevInfosReqEnum
    {
        /// <summary>
        /// This is the only value. Its C# name differs from the original spelling, so JSON uses
        /// MQTTReadAll.
        /// </summary>
        [OriginalName("MQTTReadAll")]
        MqttreadAll = 0
    }
    public enum ServerTypeEnum
    {
        [OriginalName("LanmeVan")]
        Lanmevan = 0,
        [OriginalName("UserLanmeVan")]
        UserLanmevan = 1
    }
    #region 枚举
    public enum ReadTransmissionReqEnum
    {
        [OriginalName("ReadLocal")]
        ReadLocal = 0,
        [OriginalName("ReadRemote")]
        ReadRemote = 1,
        [OriginalName("ReadAll")]
        ReadAll = 2
    }
    public enum StartServerEnum
    {
        [OriginalName("Vpn")]
        Vpn = 0,
        [OriginalName("PortBinding")]
        PortBinding = 1
    }
    /// <summary>
    /// The numbers 0, 1 and 2 follow the MQTT QoS levels that the members name.
    /// </summary>
    public enum QosEnum
    {
        [OriginalName("Atmostonce")]
        Atmostonce = 0,
        [OriginalName("Atleastonce")]
        Atleastonce = 1,
        [OriginalName("Exactlyonce")]
        Exactlyonce = 2
    }
    public enum PublishContentTypeEnum
    {
        [OriginalName("AllLabels")]
        AllLabels = 0,
        [OriginalName("UserDefineLabels")]
        UserDefineLabels = 1
    }
    /// <summary>
    /// There are five comparisons; Less, at 0, is also what an unset proto3 field reads as.
    /// </summary>
    public enum TrigConditionEnum
    {
        [OriginalName("Less")]
        Less = 0,
        [OriginalName("InRange")]
        InRange = 1,
        [OriginalName("Large")]
        Large = 2,
        [OriginalName("NotEqual")]
        NotEqual = 3,
        [OriginalName("NotInRange")]
        NotInRange = 4
    }
    /// <summary>
    /// Wpa2Psk is 0, so it is the value a field yields when no encryption is set.
    /// </summary>
    public enum WifiEncryptionEnum
    {
        [OriginalName("WPA2_PSK")]
        Wpa2Psk = 0,
        [OriginalName("WPA_PSK")]
        WpaPsk = 1,
        [OriginalName("WPA")]
        Wpa = 2,
        [OriginalName("WEP")]
        Wep = 3
    }
    public enum ReadMqttReqEnum
    {
        [OriginalName("ReadMQTTSet")]
        ReadMqttset = 0
    }
    /// <summary>
    /// None, at 0, is the default; Odd and Even follow as 1 and 2.
    /// </summary>
    public enum VerityTypeEnum
    {
        [OriginalName("None")]
        None = 0,
        [OriginalName("Odd")]
        Odd = 1,
        [OriginalName("Even")]
        Even = 2
    }
    public enum ReadLabelInfosReqEnum
    {
        [OriginalName("ReadCounts")]
        ReadCounts = 0,
        [OriginalName("ReadInfos")]
        ReadInfos = 1,
        [OriginalName("ReadEnableInfos")]
        ReadEnableInfos = 2
    }
    public enum InternetAccessTypeEnum
    {
        /// <summary>
        /// FourG and InternetBreakIn both equal 0; Enum.ToString on 0 may return either name, so
        /// compare numbers, not strings.
        /// </summary>
        [OriginalName("FourG")]
        FourG = 0,
        /// <summary>
        /// The default (0) as the generated messages name it.
        /// </summary>
        [OriginalName("InternetBreakIn")]
        InternetBreakIn = 0,
        [OriginalName("WIFI")]
        Wifi = 1,
        [OriginalName("Wired")]
        Wired = 2
    }
    public enum EncryptionTypeEnum
    {
        [OriginalName("NoPwd")]
        NoPwd = 0,
        [OriginalName("PwdEncrypt")]
        PwdEncrypt = 1
    }
    /// <summary>
    /// Dhcp is 0, so it is the value an unset field yields.
    /// </summary>
    public enum ProtocolTypeEnum
    {
        [OriginalName("DHCP")]
        Dhcp = 0,
        [OriginalName("StaticIP")]
        StaticIp = 1
    }
    /// <summary>
    /// ValueChange, at 0, is the default; Condition and Timing follow as 1 and 2.
    /// </summary>
    public enum TrigModeEnum
    {
        [OriginalName("ValueChange")]
        ValueChange = 0,
        [OriginalName("Condition")]
        Condition = 1,
        [OriginalName("Timing")]
        Timing = 2
    }

    public enum ReadSystemInfoTypeEnum
    {
        [OriginalName("All")]
        All = 0
    }
    public enum GetRemotePortTypeEnum
    {
        /// <summary>
        /// AllPorts and VncPort are both 0, so a request for either sends the same number.
        /// </summary>
        [OriginalName("AllPorts")]
        AllPorts = 0,
        /// <summary>
        /// The default (0) as the generated messages name it.
        /// </summary>
        [OriginalName("VncPort")]
        VncPort = 0,
        [OriginalName("FreePorts")]
        FreePorts = 1
    }
    public enum ReadNetAccessType
    {
        /// <summary>
        /// Normal and ReadFirstAcess share 0; WiFiMessage is the only non-zero member.
        /// </summary>
        [OriginalName("Normal")]
        Normal = 0,
        /// <summary>
        /// The default (0) as the generated messages name it.
        /// </summary>
        [OriginalName("ReadFirstAcess")]
        ReadFirstAcess = 0,
        [OriginalName("WiFiMessage")]
        WiFiMessage = 1
    }
    public enum ReadVNCReqEnum
    {
        [OriginalName("ReadAllVNC")]
        ReadAllVnc = 0
    }
    #endregion
}
