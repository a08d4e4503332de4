/*
 * Collects the protocol identifiers used by the link clients. Each feature group has a command
 * byte, the sub-command bytes that select an action within it, and topic strings for the same
 * actions. LinkGeneralClient sends the command byte as the message Code and the sub-command byte
 * as Ext, so a request is identified by the pair rather than by either byte alone. Two mutable
 * static topic fields and the two timeout constants sit alongside them.
 */
namespace Hmi.Link.V2
{
    public class LinkCodeAndTopic
    {
        /// <summary>
        /// These static fields are shared by the whole process. They start as null and are not
        /// assigned here, so whatever code sets them changes the value seen by every client.
        /// </summary>
        public static string PublishDataTopic;
        public static string ReceiveDataTopic;
       

        #region 收发topic
        /// <summary>
        /// These are compile-time constants so they can serve as default parameter values in
        /// ClientParam. Because they are const, their value is copied into calling code when it is
        /// compiled, so changing one needs those callers rebuilt.
        /// </summary>
        public const int NetRevTimeout = 15000;
        public const int MqttRevTimeout = 15000;

        /// <summary>
        /// 全部信息
        /// </summary>
        public static byte AllInfoCmd => 0x03;
        /// <summary>
        /// Sub-command values restart at 0x00 in every group, so they only have meaning together
        /// with their command byte. As expression-bodied static properties, they return the same
        /// literal on each read and cannot be reassigned.
        /// </summary>
        public static byte AllInfoRefreshSubCmd => 0x00;
        public static byte AllInfoDownLoadSubCmd => 0x01;

        public static string AllInfoRefreshTopic => "/upper/ctrl/sys/sysinfo_request";
        public static string AllInfoDownLoadTopic => "/upper/ctrl/sys/sysinfo_response";

        /// <summary>
        /// 工程状态信息
        /// </summary>
        public static byte StatusInfoCmd => 0x04;
        public static byte StatusInfoRefreshSubCmd => 0x00;
        /// <summary>
        /// This group defines no sub-command 0x01; the extra-info request uses 0x02.
        /// </summary>
        public static byte StatusInfoExtraInfoSubCmd => 0x2;
        public static string StatusInfoRefreshTopic => "/upper/ctrl/sys/abinfo_request";
        public static string StatusInfoWifiInfoTopic => "/upper/ctrl/sys/abinfoex_request";

        /// <summary>
        /// 网络设置
        /// </summary>
        public static byte NetSetCmd => 0x05;
        public static byte NetSetRefreshSubCmd => 0x00;
        public static byte NetSetDownLoadSubCmd => 0x01;
        public static byte NetSetScanSubCmd => 0x02;
        public static byte NetSetConnectSubCmd => 0x03;

        public static string NetSetRefreshTopic => "/upper/ctrl/sys/netconfig_request";
        public static string NetSetDownLoadTopic => "/upper/ctrl/sys/netconfig_response";
        public static string NetSetScanTopic => "/upper/ctrl/sys/scanwifi_request";
        public static string NetSetConnectTopic => "/upper/ctrl/sys/connectwifi_request";

        /// <summary>
        /// 远程设置
        /// </summary>
        public static byte RemoteSetCmd => 0x06;
        public static byte RemoteSetRefreshSubCmd => 0x00;
        public static byte RemoteSetDownLoadSubCmd => 0x01;
        public static byte RemoteSetStartVncSubCmd => 0x02;
        public static byte RemoteSetStopVncSubCmd => 0x03;

        public static string RemoteSetRefreshTopic => "/upper/ctrl/sys/remoteconfig_request";
        public static string RemoteSetDownLoadTopic => "/upper/ctrl/sys/remoteconfig_response";
        public static string RemoteSetStartVncTopic => "/upper/ctrl/sys/vncserver_request";
        public static string RemoteSetStopVncTopic => "/upper/ctrl/sys/vncserver_stop";

        /// <summary>
        /// 透传设置
        /// </summary>
        public static byte TransmissionCmd => 0x07;
        public static byte TransmissionRefreshSubCmd => 0x00;
        public static byte TransmissionDownLoadSubCmd => 0x01;
        public static byte TransmissionStartSerialPortSubCmd => 0x00;
        public static byte TransmissionStopSerialPortSubCmd => 0x01;
        public static byte TransmissionStartVpnSubCmd => 0x02;
        public static byte TransmissionStopVpnSubCmd => 0x03;
        public static string TransmissionRefreshTopic => "/upper/ctrl/trans/config_request";
        public static string TransmissionDownLoadTopic => "/upper/ctrl/trans/config_response";
        public static string TransmissionStartSerialPortTopic => "/upper/ctrl/trans/serial_start";
        public static string TransmissionStopSerialPortTopic => "/upper/ctrl/trans/serial_stop";
        public static string TransmissionStartVpnTopic => "/upper/ctrl/trans/vpn_request";
        public static string TransmissionStopVpnTopic => "/upper/ctrl/trans/vpn_stop";



        /// <summary>
        /// 数采和MQTT设置
        /// </summary>
        public static byte MqttAndPublishCmd => 0x08;
        public static byte MqttAndPublishRefreshSubCmd => 0x00;
        public static byte MqttAndPublishDownLoadSubCmd => 0x01;
        public static byte MqttAndPublishLabelAddSubCmd => 0x02;
        public static byte MqttAndPublishRestartSubCmd => 0x03;
        public static string MqttAndPublishRefreshTopic => "/upper/ctrl/sys/mqttconfig_request";
        public static string MqttAndPublishDownLoadTopic => "/upper/ctrl/sys/mqttconfig_response";
        public static string MqttAndPublishLabelAddTopic => "/upper/ctrl/sys/labeladd_request";

        /// <summary>
        /// 0x10 is hexadecimal, so this command byte is 16, not the decimal ten that would follow
        /// 0x09.
        /// </summary>
        public static byte MqttUpLoadCmd => 0x10;
        public static byte MqttUpLoadSubCmd => 0x00;
        public static string MqttUpLoadTopic => "/upper/ctrl/sys/labelupload_response";

        /// <summary>
        /// 校验设置
        /// </summary>
        public static byte AboxExCmd => 0x09;
        public static byte PasswordCheckSubCmd => 0x00;
        public static byte DeviceInfoSubCmd => 0x01;

        /// <summary>
        /// These topics sit under /upper/config and /upper/info rather than under /upper/ctrl like
        /// the other groups.
        /// </summary>
        public static string PasswordCheckTopic => "/upper/config/login_request";
        public static string DeviceInfoTopic => "/upper/info/aboxdevice";
        public static string PCIdentifierTopic => "/upper/info/pc_identifier";
        #endregion
    }
}
