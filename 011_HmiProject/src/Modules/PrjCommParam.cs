/*
 * Groups the communication settings of one project connection into four parts: basic timing and
 * transfer limits, network addressing, serial line settings, and advanced PLC settings.
 * PrjCommParam owns one instance of each part, created with its field. A new object therefore has
 * every part filled with the defaults set in the part constructors. All the classes are plain
 * serializable holders, and their setters accept any value without linking the values to one
 * another.
 */
using System;
using GalaSoft.MvvmLight;
using Hmi.Project.Units;
using Hmi.Project.Var;
using Newtonsoft.Json;

namespace Hmi.Project.Modules
{
    /// <summary>
    /// 工程通讯基本参数
    /// </summary>
    [Serializable]
    public class PrjBasicParam
    {
        /// <summary>
        /// 超时时间  
        /// </summary>
        public int OutTime { get; set; }

        /// <summary>
        /// 重试次数   
        /// </summary>
        public int RetryTimes { get; set; }
        
        /// <summary>
        /// 延迟时间   
        /// </summary>
        public int DelayTime { get; set; }

        /// <summary>
        /// 周期采集  
        /// </summary>
        public int PeriodTime { get; set; }

        /// <summary>
        /// 采集设备的名称
        /// </summary>
        public string DeviceName { get; set; }

        /// <summary>
        /// 支持的最大读取字数
        /// </summary>
        public int MaxReadWords
        {
            // Backed by a field declared at the end of the class that starts at 120. Field
            // initializers run before the constructor body, so the default holds whatever the
            // declaration order.
            get { return maxReadWords; }
            set { maxReadWords = value; }
        }
        /// <summary>
        /// 支持的最大写入字数
        /// </summary>
        public int MaxWriteWords
        {
            get { return maxWriteWords; }
            set { maxWriteWords = value; }
        }

        /// <summary>
        /// 新建设备标志
        /// </summary>
        public bool NewDevFlag { get; set; }

        /// <summary>
        /// Sets the timing defaults: OutTime 10, RetryTimes 3, DelayTime 10 and PeriodTime 10.
        /// DeviceName is left null and NewDevFlag false.
        /// </summary>
        public PrjBasicParam()
        {
            OutTime = 10;
            RetryTimes = 3;
            DelayTime = 10;
            PeriodTime = 10;
        }

        /// <summary>
        /// 网口设备支持的最大读取字数，默认120
        /// </summary>
        private int maxReadWords = 120;

        /// <summary>
        /// 网口设备支持的最大写入字数，默认120
        /// </summary>

        private int maxWriteWords = 120;
    }

    /// <summary>
    /// 工程网口参数
    /// </summary>
    [Serializable]
    public class PrjNetParam
    {
        /// <summary>
        /// IP地址（本地模式有效）
        /// </summary>
        public string Addr { get; set; }

        /// <summary>
        /// 端口号（本地模式有效）
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// 站号
        /// </summary>
        public int StaNo { get; set; }

        /// <summary>
        /// 起始地址数据 地址
        /// </summary>
        public int StartAddr { get; set; }
        /// <summary>
        /// 屏蔽写多个字类型(01 0F 10 17 05 06, 03 06 10)
        /// </summary>
        public int ShieldAddr { get; set; }
        /// <summary>
        /// 协议类型(Tcp,Udp) 1 7
        /// </summary>
        public int Protocal { get; set; }
        /// <summary>
        /// StartAddr and ShieldAddr start at -1, while Protocal is not set and so stays 0.
        /// </summary>
        public PrjNetParam()
        {
            Addr = "10.0.0.1";
            Port = 502;
            StaNo = 0;
            StartAddr = -1;
            ShieldAddr = -1;
        }
    }

    /// <summary>
    /// 工程串口参数
    /// </summary>
    [Serializable]
    public class PrjUartParam
    {
        /// <summary>
        /// 串口类型
        /// </summary>
        public int PortType { get; set; }

        /// <summary>
        /// 波特率
        /// </summary>
        public int Baud { get; set; }

        /// <summary>
        /// 校验位
        /// </summary>
        public int Parity { get; set; }

        /// <summary>
        /// 数据位
        /// </summary>
        public int DataBits { get; set; }

        /// <summary>
        /// 停止位
        /// </summary>
        public int StopBits { get; set; }

        /// <summary>
        /// Defaults to 9600 baud, parity 0, 8 data bits and 1 stop bit. PortType is not set and
        /// stays 0.
        /// </summary>
        public PrjUartParam()
        {
            Baud = 9600;
            Parity = 0;
            DataBits = 8;
            StopBits = 1;
        }
    }

    /// <summary>
    /// 工程通讯参数
    /// </summary>
    [Serializable]
    public class PrjCommParam
    {
        /// <summary>
        /// Created with the field, so BasicParam is never null on a new object. A setter can still
        /// replace it with null.
        /// </summary>
        private PrjBasicParam prjBasicParam = new PrjBasicParam();

        public PrjBasicParam BasicParam
        {
            get { return prjBasicParam; }
            set { prjBasicParam = value; }
        }

        private PrjNetParam prjNetParam = new PrjNetParam();
        public PrjNetParam NetParam
        {
            get { return prjNetParam; }
            set { prjNetParam = value; }
        }

        private PrjUartParam prjUartParam = new PrjUartParam();
        public PrjUartParam UartParam
        {
            get { return prjUartParam; }
            set { prjUartParam = value; }
        }

        /// <summary>
        /// Its property is named seniorSetPara in lower camel case, which is the name that
        /// property-based serializers would write.
        /// </summary>
        private SeniorSet seniorSet = new SeniorSet();//PLC高级设置参数
        public SeniorSet seniorSetPara
        {
            get { return seniorSet; }
            set { seniorSet = value; }
        }
    }
}
