using Google.Protobuf.WellKnownTypes;
using System;

namespace Hmi.Link.Units
{
	/// <summary>
	/// The static constructor creates the two code tables once, before any member of this class is
	/// first used.
	/// </summary>
	public static class LinkConstValue
	{
        /// <summary>
        /// 设备实时通讯常量\节点布控状态常量
        /// </summary>
        public static readonly LinkSlaveExpectionCodes LinkSlaveExpectionCodes;

        #region 通用常量值

        /// <summary>
        /// mbap长度
        /// </summary>
        public static readonly int MbapLength = 10;

        /// <summary>
        /// 版本号
        /// </summary>
        public static readonly byte Version = 1;

        /// <summary>
        /// 标记
        /// </summary>
        public static readonly byte ProtoMark = 2;

        /// <summary>
        /// 系统信息命令码
        /// </summary>
        public static readonly ushort InformationCommandNumber = 1;

        /// <summary>
        /// 下载程序命令码
        /// </summary>
        public static readonly ushort DownloadCommandNumber = 2;

        /// <summary>
        /// 透传传输命令码
        /// </summary>
        public static readonly ushort PortTransmissionCommandNumber = 3;

        /// <summary>
        /// 功能码
        /// </summary>
        public static readonly FunctionCodes functionCodes;

        /// <summary>
        /// 单包文件大小200K
        /// </summary>
        public const uint DownLoadSinglePackageSize = 204800u;

        /// <summary>
        /// 远程下载绑定端口
        /// </summary>
        public const int RemoteDownloadBindingPort = 1197;

        #endregion 通用常量值

        static LinkConstValue()
		{
            // The Expection spelling matches the type name and is used as it stands.
            LinkSlaveExpectionCodes = new LinkSlaveExpectionCodes();

            functionCodes = new FunctionCodes();
        }
	}

    /// <summary>
    /// 设备实时通讯常量\节点布控状态常量
    /// </summary>
    public class LinkSlaveExpectionCodes
    {
        /// <summary>
        /// 0x01：未知的指令码
        /// </summary>
        public int ErrorFunction
        {
            // The device sends this code in byte 7 of an exception reply, read back through
            // SlaveExceptionResponse.SlaveExceptionCode.
            get;
        } = 1;

        /// <summary>
        /// 0x02：指令内容数据错误
        /// </summary>
        public int IllegalData
        {
            get;
        } = 2;

        /// <summary>
        /// 0x03：内部设备故障/读写设备失败
        /// </summary>
        public int DeviceError
        {
            get;
        } = 3;

        /// <summary>
        /// 0x04：确认
        /// </summary>
        public int Acknowledge
        {
            get;
        } = 4;

        /// <summary>
        /// 0x05：从机正忙于进行对长程序的处理
        /// </summary>
        public int SlaveBusy
        {
            // Busy replies are counted against the retry limit only when SlaveBusyUsesRetryCount
            // is true.
            get;
        } = 5;

        /// <summary>
        /// 0x06：MQTT连接状态繁忙
        /// </summary>
        public int MQTTBusy
        {
            get;
        } = 6;
    }

    /// <summary>
    /// 功能码
    /// </summary>
    public class FunctionCodes
    {
        /// <summary>
        /// 0x01：读取系统信息功能码
        /// </summary>
        public byte ReadSystemInfoFunctionCode
        {
            get;
        } = 1;

        /// <summary>
        /// 0x02：读网络接入设置功能码
        /// </summary>
        public byte ReadNetAccessFunctionCode
        {
            get;
        } = 2;

        /// <summary>
        /// 0x82：写网络接入设置功能码
        /// </summary>
        public byte WriteNetAccessFunctionCode
        {
            // Each write code is its read code with the high bit set: 0x02 becomes 0x82. In a
            // reply, IsExceptionFunctionCode treats any code above 128 as an exception, so a reply
            // carrying one of these codes is parsed as an exception.
            get;
        } = 130;

        /// <summary>
        /// 0x03：获取扫描到的Wifi信息功能码
        /// </summary>
        public byte GetScanWifiMessageFunctionCode
        {
            // Shares the value 3 with DownloadAllFunctionCode; the command number tells the two
            // apart.
            get;
        } = 3;

        /// <summary>
        /// 0x04：尝试连接Wifi网络功能码
        /// </summary>
        public byte TryConnectWifiFunctionCode
        {
            get;
        } = 4;

        /// <summary>
        /// 0x0B：读VNC设置功能码
        /// </summary>
        public byte ReadVncSetFunctionCode
        {
            get;
        } = 11;

        /// <summary>
        /// 0x8B：写VNC设置功能码
        /// </summary>
        public byte WriteVncSetFunctionCode
        {
            get;
        } = 139;

        /// <summary>
        /// 0x0C：读VPN服务器设置，透传设置功能码
        /// </summary>
        public byte ReadVPNTransmissionFunctionCode
        {
            get;
        } = 12;

        /// <summary>
        /// 0x8C：写VPN服务器设置，透传设置功能码
        /// </summary>
        public byte WriteVPNTransmissionFunctionCode
        {
            get;
        } = 140;

        /// <summary>
        /// 0x0D：开始透传数据转发服务功能码
        /// </summary>
        public byte StartTransmissionServerCode { get; } = 13;

        /// <summary>
        /// 0x0E：读通讯口本机上收发的数据监控功能码
        /// </summary>
        public byte ReadPortMessagesFunctionCode
        {
            get;
        } = 14;

        /// <summary>
        /// 0x0F：读MQTT服务设置功能码
        /// </summary>
        public byte ReadMqttFunctionCode { get; } = 15;

        /// <summary>
        /// 0x8F：写MQTT服务设置功能码
        /// </summary>
        public byte WriteMqttFunctionCode { get; } = 143;

        /// <summary>
        /// 0x10：读各种通讯设备数据主题名称功能码
        /// </summary>
        public byte ReadDevInfosFunctionCode
        {
            get;
        } = 16;

        /// <summary>
        /// 0x11：读节点数据双标签数据个数
        /// </summary>
        public byte ReadLabelInfosCount
        {
            get;
        } = 17;

        /// <summary>
        /// 0x12：读节点数据双标签数据
        /// </summary>
        public byte ReadLabelInfos { get; } = 18;

        /// <summary>
        /// 0x92：设置节点数据双标签数据功能码
        /// </summary>
        public byte WritePublishSet { get; } = 146;

        /// <summary>
        /// 0x03：远程下载程序功能码
        /// </summary>
        public byte DownloadAllFunctionCode
        {
            // Used under the download command number, not the system info one.
            get;
        } = 3;

        /// <summary>
        /// 0x83：远程读取程序功能码
        /// </summary>
        public byte ReadAllFunctionCode
        {
            get;
        } = 131;
    }

    /// <summary>
    /// 远程下载程序命令码
    /// </summary>
    public class DownloadFunctionCodes
    {
        /// <summary>
        /// 0x01：密码校验功能码
        /// </summary>
        public const byte PasswordVerificationCode = 1;

        /// <summary>
        /// 0x02：读取版本功能码和机型功能码
        /// </summary>
        public const byte GetVersionCode = 2;

        /// <summary>
        /// 0x03：机型查询功能码
        /// </summary>
        public const byte GetModelCode = 3;

        /// <summary>
        /// 0x0A：下载启动功能码
        /// </summary>
        public const byte DownloadInitCode = 10;

        /// <summary>
        /// 0x0B：下载数据功能码
        /// </summary>
        public const byte DownloadCode = 11;

        /// <summary>
        /// 0x04：请求上载功能码
        /// </summary>
        public const byte RequestUploadCode = 4;

        /// <summary>
        /// 0x05：上载密码功能码
        /// </summary>
        public const byte UploadPasswdCode = 5;

        /// <summary>
        /// 0x06：允许上载功能码
        /// </summary>
        public const byte AllowUploadCode = 6;

        /// <summary>
        /// 0x07：重启功能码
        /// </summary>
        public const byte RebootCode = 7;
    }
}
