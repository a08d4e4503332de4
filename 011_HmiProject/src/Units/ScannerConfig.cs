/*
 * Holds barcode-scanner settings. ScannerConfigDic maps an integer key to each scanner's
 * ScannerConfig, and a new dictionary already contains key 0 mapped to null, so readers must check
 * values for null before use. Each ScannerConfig carries an on/off switch, type and encoding, and
 * integer addresses for scanned data, status, received length and run control. It also holds
 * receive limits, optional start and end codes with their own storage addresses, and serial
 * settings. Only ScannerConfig is marked Serializable.
 */
using Hmi.Project.Modules;
using System;
using System.Collections.Generic;

namespace Hmi.Project.Units
{
    /// <summary>
    /// 扫描枪配置
    /// </summary>
    public class ScannerConfigDic
    {
        #region 扫描枪集合
        /// <summary>
        /// 扫描枪参数集合
        /// </summary>
        public Dictionary<int, ScannerConfig> ScannerConfigs { get; set; } = new Dictionary<int, ScannerConfig> { { 0, null } };
        #endregion
    }

    /// <summary>
    /// 扫描枪每一个的配置信息
    /// </summary>
    [Serializable]
    public class ScannerConfig
    {
        #region 总开关 扫描枪是否使用
        /// <summary>
        /// 扫描枪是否使用
        /// </summary>
        public bool ScannerUsed { get; set; }
        #endregion

        #region 扫描枪类型
        /// <summary>
        /// 扫描枪类型
        /// </summary>
        public SCANNER_TYPE Type { get; set; }
        #endregion


        #region 扫描枪接收到的条形码类型
        /// <summary>
        /// 扫描枪接收到的条形码类型
        /// </summary>
        public SCAN_IN_ENCODE InEncode
        {
            get;
            set;
        }
        #endregion

        #region 扫描数据地址
        /// <summary>
        /// 扫描数据地址
        /// </summary>
        public int StorageAddr { get; set; }
        #endregion

        #region 扫描标记地址
        /// <summary>
        /// 扫描标记地址
        /// </summary>
        public int StatusAddr { get; set; }
        #endregion

        #region 扫描数据接收长度地址
        /// <summary>
        /// 扫描数据接收长度地址
        /// </summary>
        public int ReciveLengthAddr { get; set; }
        #endregion

        #region 启动/控制扫描枪 地址
        /// <summary>
        /// 启动/控制扫描枪 地址
        /// </summary>
        public int RunControlAddr { get; set; }
        #endregion

        #region 扫描枪接收最大长度
        /// <summary>
        /// 扫描枪接收最大长度
        /// </summary>
        public int MaxReciveLength { get; set; } = 1024;
        #endregion

        #region 扫描枪接收的间隔时间
        /// <summary>
        /// 扫描枪接收的间隔时间
        /// </summary>
        public int TimeInterval { get; set; } = 5;
        #endregion

        #region 扫描开始码, 固定长度1-4个字节
        /// <summary>
        /// 扫描开始码, 固定长度1-4个字节
        /// </summary>
        public int[] StartCode { get; set; } = new int[0];
        #endregion

        #region 开始码存储地址
        /// <summary>
        /// Defaults to -1 rather than 0, so a value never assigned differs from address 0; nothing
        /// here links it to UseStartCode or StartCode, so keeping them consistent is up to the
        /// caller.
        /// </summary>
        public int startCodeAddr { get; set; } = -1;
        #endregion

        #region 开始码存储长度地址
        /// <summary>
        /// Also -1 until assigned, matching startCodeAddr.
        /// </summary>
        public int startCodeLenAddr { get; set; } = -1;
        #endregion

        #region 扫描结束码, 固定长度1-4个字节
        /// <summary>
        /// 扫描结束码, 固定长度1-4个字节
        /// </summary>
        public int[] EndCode { get; set; } = new int[0];
        #endregion

        #region 结束码存储地址
        /// <summary>
        /// Mirrors startCodeAddr for the end code, with the same -1 default and no tie to
        /// UseEndCode or EndCode.
        /// </summary>
        public int endCodeAddr { get; set; } = -1;
        #endregion

        #region 结束码存储长度地址
        public int endCodeLenAddr { get; set; } = -1;

        #endregion

        #region 是否使用开始码
        /// <summary>
        /// 是否使用开始码
        /// </summary>
        public bool UseStartCode { get; set; }
        #endregion

        #region 是否使用结束码
        /// <summary>
        /// 是否使用结束码
        /// </summary>
        public bool UseEndCode { get; set; }
        #endregion

        #region 扫描枪串口参数
        /// <summary>
        /// 扫描枪串口参数
        /// </summary>
        public string UsedCom { get; set; } = "9600";
       
        /// <summary>
        /// Created with the instance so UartParam is non-null by default; it is kept apart from the
        /// UsedCom string, which defaults to "9600" and is not synced with it.
        /// </summary>
        private PrjUartParam uartParam = new PrjUartParam();
        /// <summary>
        /// The setter accepts null and replaces the default object with it.
        /// </summary>
        public PrjUartParam UartParam
        {
            get => uartParam;
            set => uartParam = value;
        }
        #endregion
    }
}
