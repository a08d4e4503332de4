using Hmi.Link.V2.Beans;
using System.ComponentModel;

namespace Hmi.Link.V2
{
    /// <summary>
    /// 关于Link获取与设置信息的接口
    /// </summary>
    public interface IReadWriteHmiInfo
    {
        #region 设备连接密码设置
        /// <summary>
        /// 回包类型是0x4B00
        /// 设备连接密码设置
        /// topic 为指定设备的topic
        /// </summary>
        bool DevicePasswordCheck(PasswordCheckParamter passwordCheckParamter, string topic = null, BackgroundWorker bgWorker = null);
        #endregion

        #region 获取设备信息
        /// <summary>
        /// 回包类型是0x4C00
        /// 获取设备信息
        /// topic 为指定设备的topic
        /// </summary>
        AboxDeviceInfo GetDeviceInfo(string topic = null, BackgroundWorker bgWorker = null);
        #endregion

        #region 获取与下载HMIInfo
        /// <summary>
        /// 等待回包类型是0x4E00//回包类型是0x5000
        /// 工作方式，设备启动时设置，用以配置需要连接的HMI信息.除非重新下载，否则不用多次配置。
        /// HMI 主动向设备请求配置信息，msgID由具体实现自定义
        /// </summary>
        LinkProjectWithHMIInfo AllInfoRefresh(string topic = null, BackgroundWorker bgWorker = null);

        /// <summary>
        /// 等待回包类型是0x5000
        /// 工作方式，设备启动时设置，用以配置需要连接的HMI信息.除非重新下载，否则不用多次配置。
        /// HMI 主动向设备下载配置信息，msgID由具体实现自定义
        /// </summary>
        bool AllInfoDownLoad(LinkProject linkProject, string topic = null, BackgroundWorker bgWorker = null);
        #endregion

        #region 设备信息界面设置
        /// <summary>
        /// 回包类型是0x5200
        /// HMI 获取Link的实时状态与WIFI信息，msgID由具体实现自定义
        /// </summary>
        LinkSysInfo StatusInfoRefresh(string topic = null, BackgroundWorker bgWorker = null);

        /// <summary>
        /// 回包类型是0x5200
        /// 获取wifi信息
        /// </summary>
        SysInfoItem StatusInfoWifiInfoRefresh(string topic = null, BackgroundWorker bgWorker = null);
        #endregion

        #region 网络设置
        /// <summary>
        /// 等待回包类型是0x5600
        /// WIFI设置获取,msgID由具体实现自定义
        /// </summary>
        NetConfig NetSetRefresh(string topic = null, BackgroundWorker bgWorker = null);
        /// <summary>
        /// 等待回包类型是0x5800
        /// WIFI设置下载,msgID由具体实现自定义
        /// </summary>
        bool NetSetDownLoad(NetConfig netConfig, string topic = null, BackgroundWorker bgWorker = null);
        /// <summary>
        /// 等待回包类型是0x5A00
        /// WIFI扫描子页面-扫描周围（他人的）WIFI网络,msgID由具体实现自定义
        /// </summary>
        ScanWIFIInfos NetSetScanSub(string topic = null, BackgroundWorker bgWorker = null);
        /// <summary>
        /// 等待回包类型是0x5B00
        /// WIFI扫描子页面-连接WIFI网络,msgID由具体实现自定义
        /// </summary>
        int NetSetConnect(WifiParam wifiParam, string topic = null, BackgroundWorker bgWorker = null);


        #endregion

        #region 远程设置
        /// <summary>
        /// 等待回包类型是0x5D00
        /// VNC设置及启动VNC,msgID由具体实现自定义
        /// </summary>
        VncConfig RemoteSetRefresh(string topic = null, BackgroundWorker bgWorker = null);
        /// <summary>
        /// 等待回包类型是0x5F00
        /// VNC设置及启动VNC,msgID由具体实现自定义
        /// </summary>
        bool RemoteSetDownLoad(VncConfig vncConfig, string topic = null, BackgroundWorker bgWorker = null);
        /// <summary>
        /// 等待回包类型是0x6100
        /// VNC设置及启动VNC,msgID由具体实现自定义
        /// </summary>
        bool RemoteSetStartVnc(VncConfig vncConfig, string topic = null, BackgroundWorker bgWorker = null);

        /// <summary>
        /// 等待回包类型是0x6300
        /// VNC设置及启动VNC,msgID由具体实现自定义
        /// </summary>
        bool RemoteSetStopVnc(VncConfig vncConfig, string topic = null, BackgroundWorker bgWorker = null);


        #endregion

        #region 数据透传设置
        /// <summary>
        /// 等待回包类型是0x6500
        /// 工作方式，设备启动时设置，用以配置串口透传服务器的配置信息,msgID由具体实现自定义
        /// </summary>
        TransConfig TransmissionRefresh(string topic = null, BackgroundWorker bgWorker = null);

        /// <summary>
        /// 等待回包类型是0x6700
        /// 工作方式，设备启动时设置，用以配置串口透传服务器的配置信息,msgID由具体实现自定义
        /// </summary>
        bool TransmissionDownLoad(TransConfig transConfig, string topic = null, BackgroundWorker bgWorker = null);


        /// <summary>
        /// 等待回包类型是0x6900
        /// msgID由具体实现自定义
        /// </summary>
        bool TransmissionStartSerialPort(SerialTransParamter serialTransParamter, string topic = null, BackgroundWorker bgWorker = null);

        /// <summary>
        /// 等待回包类型是0x6B00
        /// msgID由具体实现自定义
        /// 停止服务器
        /// </summary>
        bool TransmissionStopSerialPort(SerialTransParamter serialTransParamter, string topic = null, BackgroundWorker bgWorker = null);

        /// <summary>
        /// 等待回包类型是0x6D00
        /// msgID由具体实现自定义
        /// </summary>
        bool TransmissionStartVpn(NetTransParamter netTransParamter, string topic = null, BackgroundWorker bgWorker = null);

        /// <summary>
        /// 等待回包类型是0x6F00
        /// msgID由具体实现自定义
        /// 停止服务器
        /// </summary>
        bool TransmissionStopVpn(NetTransParamter netTransParamter, string topic = null, BackgroundWorker bgWorker = null);


        #endregion



        #region MQTT订阅发布
        /// <summary>
        /// MQTT订阅发布设置 
        /// </summary>
        MQTTConfig MqttAndPublishRefresh(string topic = null, BackgroundWorker bgWorker = null);

        /// <summary>
        /// MQTT订阅发布下载
        /// </summary>
        bool MqttAndPublishDownLoad(MQTTConfig mQTTConfig, string topic = null, BackgroundWorker bgWorker = null);

        /// <summary>
        /// MQTT订阅发布重启
        /// </summary>
        bool MqttAndPublishRestart(string topic = null, BackgroundWorker bgWorker = null);
        #endregion

    }
}
