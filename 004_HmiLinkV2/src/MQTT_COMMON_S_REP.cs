using Hmi.Link.V2.Beans;

namespace Hmi.Link.V2
{
    /// <summary>
    /// The PAYLOAD of a device's MQTT answer: a plain value in DATA, an error code and text, and
    /// the section that the request asked for.
    /// </summary>
    public class MQTT_COMMON_S_REP
    {
        public dynamic DATA;
        public int ERRCODE;
        public string MSG;
        public info_mate_res MATE;
        public LinkProject BASE_CFG;
        public LinkSysInfo SYSTEM;
        public NetConfig NET;
        public ScanWIFIInfos SCANWIFI;
        public info_remote REMOTE;
        public info_trans TRANS;
        public info_stream STREAM;
    }

    /// <summary>
    /// Texts of MQTT_COMMON_S_REP.MSG for a Wi-Fi connection.
    /// </summary>
    public static class ErrorInfo
    {
        public const string CONFIG_ERROR = "CONFIG_ERROR";
        public const string CONNECT_FAILED = "CONNECT_FAILED";
        public const string GET_IP_FAILED = "GET_IP_FAILED";
        public const string CONNETCT_SUCESSS = "CONNECT_SUCCESS";
    }

    /// <summary>
    /// Versions and identity of the device.
    /// </summary>
    public class info_mate_res
    {
        public uint VERSION_BUILD_NO;
        public int HMI_TYPE;
        public int KEY_PORT_TYPE;
        public uint WORK_DIR_CRC;
        public uint VERSION_PROTOCOL_VERSION;
        public int SERVER_TYPE;
        public uint VERSION_BOOT;
        public uint VERSION_CRC;
        public string VERSION_BUILD_DATE;
        public info_mate_res_version_mcu_bus VERSION_MCU_BUS;
    }

    public class info_mate_res_version_mcu_bus
    {
        public uint MCU_CRC;
    }

    /// <summary>
    /// Remote (VNC) settings of the device.
    /// </summary>
    public class info_remote
    {
        public string LOCAL_IP;
        public uint LOCAL_PORT;
        public string SERVER_IP;
        public uint SERVER_PORT;
        public string M2M_AUTH_INFO;
    }

    /// <summary>
    /// Pass-through settings of the device: the kind, the serial port and line, and the VPN.
    /// </summary>
    public class info_trans
    {
        public int TYPE;
        public int SERIAL_INDEX;
        public info_trans_serial_param SERIAL_PARAM;
        public info_trans_vpn_param VPN_PARAM;
    }

    public class info_trans_serial_param
    {
        public int BAUD;
        public uint DATABITS;
        public uint STOPBITS;
        public uint PARITY;
    }

    public class info_trans_vpn_param
    {
        public string ADDR;
        public uint PORT;
        public string PASSWORD;
    }

    /// <summary>
    /// The device's MQTT publishing settings as a JSON text.
    /// </summary>
    public class info_stream
    {
        public string STREAM_CONTEXT;
    }
}
