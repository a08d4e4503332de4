using System.Collections.Generic;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace Hmi.Informationize.VPNFunction
{
    /// <summary>
    /// 本类为单个串口虚拟串口对数据类
    /// </summary>
    public class VirComConfigStatus
    {
        /// <summary>
        /// Both keys are seeded with 0 so callers can increment through the indexer without a
        /// missing-key exception.
        /// </summary>
        public Dictionary<string, int> Fail = new Dictionary<string, int> { { "RecTimeout", 0 }, { "SendFail", 0 } };// 记录通讯失败次数
        public KeyValuePair<string, string> VirtrualPortPair;// 用作虚拟串口
        public bool IsSuccessCreateVirComPair;// 用作虚拟串口
        public bool IsHandlingPort = false;// 用作虚拟串口独占锁
        public SerialPort HandlingPort;// 用作虚拟串口
        public CancellationTokenSource CancellationTokenSource;// 用作虚拟串口
        /// <summary>
        /// Null until the serial port is linked to TCP. TcpTask is likewise null until then.
        /// </summary>
        public TcpClient TransmissionClient = null;//供串口连接tcp使用
        public Task TcpTask = null;//供串口连接tcp使用
        public DataTransportProcess dtp;// PortTransmissionHelper: the channel's transfer
        public bool isStop;
        public TcpListener tcpListener;
        public List<string> pairNameOut;// virtual ports made for the channel, deleted on close
    }
}
