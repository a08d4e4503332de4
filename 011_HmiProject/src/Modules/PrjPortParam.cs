using System;
using Hmi.Project.Var;

namespace Hmi.Project.Modules
{
    /// <summary>
    /// 网口参数
    /// </summary>
    [Serializable]
    public class NetParam
    {
        /// <summary>
        /// IP地址
        /// </summary>
        public string Addr { get; set; }

        /// <summary>
        /// 子网掩码
        /// </summary>
        public string Mask { get; set; }

        /// <summary>
        /// 网关
        /// </summary>
        public string GateWay { get; set; }

        /// <summary>
        /// 是否自动获取
        /// </summary>
        public bool IsAuto { get; set; }

        /// <summary>
        /// 端口号（通讯参数）
        /// </summary>
        public int Port { get; set; }

        public NetParam()
        {
            Addr = "192.168.20.252";
            Mask = "255.255.255.0";
            GateWay = "192.168.20.0";
            Port = 502;
        }
    }

    /// <summary>
    /// 串口参数
    /// </summary>
    [Serializable]
    public class SerialParam
    {
        /// <summary>
        /// 端口名
        /// </summary>
        public string PortName { get; set; }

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
    }

    /// <summary>
    /// 端口总参数
    /// </summary>
    [Serializable]
    public class HMIPortParam
    {
        /// <summary>
        /// Created eagerly, so a new HMIPortParam always holds both net and serial settings
        /// whatever the port type.
        /// </summary>
        private NetParam netparam = new NetParam();
        /// <summary>
        /// 网口参数
        /// </summary>
        public NetParam NetParam
        {
            get { return netparam; }
            set { netparam = value; }
        }

        /// <summary>
        /// 串口参数
        /// </summary>
        private SerialParam seria = new SerialParam();
        /// <summary>
        /// The property is named SeriaParam, not SerialParam; serialized data depends on this exact
        /// spelling.
        /// </summary>
        public SerialParam SeriaParam
        {
            get { return seria; }
            set { seria = value; }
        }
    }

    /// <summary>
    /// 端口
    /// </summary>
    [Serializable]
    public class HMIPort
    {
        /// <summary>
        /// 端口名
        /// </summary>
        public string Name { get; set; }
        
        /// <summary>
        /// 端口类型
        /// </summary>
        public PointType Port { get; set; }

        /// <summary>
        /// 端口参数
        /// </summary>
        private HMIPortParam param = new HMIPortParam();
        /// <summary>
        /// The port parameters are not tied to the Port type value. Both net and serial sets are
        /// always stored, and the port type decides which one matters.
        /// </summary>
        public HMIPortParam Param
        {
            get { return param; }
            set { param = value; }
        }
    }
}
