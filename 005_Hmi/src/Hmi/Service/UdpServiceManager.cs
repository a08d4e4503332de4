/*
 * Finds devices on every local IPv4 network by broadcasting a text message and collecting the
 * replies. The constructor maps each local IPv4 address to its subnet broadcast address. Start
 * binds one broadcast-enabled UdpClient per mapped address and launches ReceiveMessage on a task.
 * SendMessageByBroadcast sends from each client to its broadcast address on the port given to the
 * constructor. ReceiveMessage keeps one pending receive per client and hands each datagram to
 * GetBoardRec, ViewUsedIPAddr and recvMessageEvent. ListenForReply gates both sending and the
 * receive loop; CloseUdpCliend clears it, closes every client and empties the caches.
 */
using Hmi.BaseTool;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;

namespace Hmi.Service
{
    public class UdpServiceManager
    {
        /// <summary>监听业务端返回的数据事件</summary>
        public Action<string> recvMessageEvent;

        /// <summary>发送数据结果事件,int参数返回0标示发送失败</summary>
        public Action<int> sendResultEvent;

        /// <summary>
        /// Given to the constructor and used as the destination port of broadcasts, not as the port
        /// the clients bind to.
        /// </summary>
        int localPort;
        /// <summary>
        /// Set by Start and cleared by CloseUdpCliend; the receive loop runs while it is true, and
        /// broadcasts are skipped while it is false.
        /// </summary>
        public bool ListenForReply;
        /// <summary>
        /// Maps each local IPv4 address to its broadcast address and is filled by GetNet; only
        /// addresses in here get a client.
        /// </summary>
        private Dictionary<string, string> _cacheIp = new Dictionary<string, string>();
        /// <summary>
        /// One bound client per local address, keyed like _cacheIp.
        /// </summary>
        private Dictionary<string, UdpClient> _cacheUDP = new Dictionary<string, UdpClient>();
        /// <summary>
        /// The pending receive for each local address, replaced once it has finished.
        /// </summary>
        private Dictionary<string, Task<UdpReceiveResult>> _cacheUdpReceive = new Dictionary<string, Task<UdpReceiveResult>>();
        /// <summary>
        /// The continuation for each receive task. Entries are removed only by CloseUdpCliend, so
        /// one accumulates per receive task started.
        /// </summary>
        private Dictionary<Task<UdpReceiveResult>, Task> _cacheUdpContinue = new Dictionary<Task<UdpReceiveResult>, Task>();
        /// <summary>
        /// Static, so one handler set here receives the replies of every UdpServiceManager
        /// instance, with a null sender.
        /// </summary>
        public static EventHandler<BoardRecMessage> GetBoardRec { get; set; } //获取回应的报文
        /// <summary>Raised, like GetBoardRec, with each reply to this manager's broadcasts (006 ScanerHelper).</summary>
        public event EventHandler<BoardRecMessage> ViewUsedIPAddr;
        /// <summary>
        /// 是否已经有Udp即可
        /// </summary>
        public bool IsConnected
        {
            get
            {       
                // True once at least one client has been bound, whether or not the receive loop is
                // running.
                return _cacheUDP != null && _cacheUDP.Count > 0;
            }
        }

        public UdpServiceManager(int localPort)
        {
            // A port outside 0 to 65535 is rejected before any network lookup is made.
            if (localPort < 0 || localPort > 65535)
            {
                LoggingService.Info(nameof(UdpServiceManager) + "->localPort < 0 || localPort > 65535");
                throw new ArgumentOutOfRangeException("localPort is out of range");
            }
            this.localPort = localPort;
            // The address map is built once here. CloseUdpCliend empties it, so a closed manager
            // needs GetNet again before Start or a broadcast can bind anything.
            GetNet();
        }

        /// <summary>
        /// 获取IP和子网掩码，得到广播地址
        /// </summary>
        public  void GetNet()
        {
            // Rebuilds the map from local address to broadcast address, from the adapters that
            // are not down.
            _cacheIp.Clear();
            //取出各网络默认网关
            string address = "";
            string mask = "";
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (adapter.OperationalStatus != OperationalStatus.Down)//当前网卡是否已启用 TCP/IP
                {
                    //一般获得的IP为string[]，子网掩码为IPSubnet
                    UnicastIPAddressInformation[] unicast = adapter.GetIPProperties().UnicastAddresses.ToArray();
                    string[] addresses = unicast.Select(u => u.Address.ToString()).ToArray();
                    // A missing IPv4 mask becomes empty text, which GetBroadcast fails to parse
                    // and maps to an empty broadcast address.
                    string[] IPSubnet = unicast.Select(u => u.IPv4Mask?.ToString() ?? "").ToArray();

                    for (int i = 0; i < addresses.Length; i++)
                    {
                        address = addresses[i];
                        // When IPSubnet has fewer entries than IPAddress, mask keeps the previous
                        // mask.
                        if (i < IPSubnet.Length)
                        {
                            mask = IPSubnet[i];
                        }
                        // -1 for what is not IPv4, so IPv6 addresses are skipped.
                        IPAddress parsed;
                        int ip = IPAddress.TryParse(address, out parsed) && parsed.AddressFamily == AddressFamily.InterNetwork ? 0 : -1;
                        Hmi.BaseTool.LoggingService.Info(($"Index:" + i.ToString() + " IPAddress:" + address + " IPSubnet:" + mask +" IsIPv4:"+(ip != -1).ToString()));
                        if (ip != -1)
                        {
                            string broadcast = GetBroadcast(address, mask);
                            // The first adapter listing an address wins; a repeat of that address
                            // on another adapter is ignored.
                            if (!_cacheIp.ContainsKey(address))
                            {
                                _cacheIp.Add(address, broadcast);
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// 根据IP创建对应的TDP监听
        /// 多网卡
        /// </summary>
        private  void CreateUDPByIP(int port)
        {
            if (_cacheIp.Count > 0)
            {
                foreach (KeyValuePair<string, string> keyValue in _cacheIp)
                {
                    // Only addresses without a client yet are bound. Repeated calls from Start and
                    // SendMessageByBroadcast therefore add clients for newly mapped addresses and
                    // keep the existing ones.
                    if (!_cacheUDP.ContainsKey(keyValue.Key))//keyValue.Key 是 ip
                    {
                        UdpClient udpServer = CreateNewUDP(keyValue.Key, port);
                        if (udpServer != null)

                        {
                            // A client that failed to bind is not cached, so the next call tries
                            // that address again.
                            _cacheUDP.Add(keyValue.Key, udpServer);
                        }
                    }
                }
            }
        }

        private UdpClient CreateNewUDP(string ip, int port)
        {
            IPAddress ipAddress = null;
            if (!IPAddress.TryParse(ip, out ipAddress))
            {
                LoggingService.Error(nameof(UdpServiceManager) + "->" + "CreateNew" + " IP ERR->" + "IP:" + ip);
                return null;
            }
            UdpClient udpServer = null;
            try
            {
                // Port 0, the default of Start and SendMessageByBroadcast, lets the system pick a
                // free port for each address.
                udpServer = new UdpClient(new IPEndPoint(ipAddress, port));
                udpServer.EnableBroadcast = true;
                // Sets the Windows SIO_UDP_CONNRESET socket control. It governs whether an ICMP
                // port-unreachable reply to an earlier send makes a later receive on this socket
                // fail with a connection reset.
                udpServer.Client.IOControl(SIO_UDP_CONNRESET, new byte[4], null);
            }
            catch (Exception er)
            {
                LoggingService.Error("创建udpClient失败:" + ip + ":" + port.ToString() + er.Message + er.StackTrace);
            }
            return udpServer;
        }

        private static int SIO_UDP_CONNRESET = -1744830452;
        /// <summary>
        /// 得到广播地址
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="subnetMask"></param>
        /// <returns></returns>
        public static string GetBroadcast(string ipAddress, string subnetMask)
        {
            try
            {
                // Parse throws on empty or malformed text, and the catch below turns that into an
                // empty result.
                byte[] ipAdressBytes = IPAddress.Parse(ipAddress).GetAddressBytes();
                byte[] subnetMaskBytes = IPAddress.Parse(subnetMask).GetAddressBytes();

                // An address and a mask of different families, one IPv4 and one IPv6, give an
                // empty result.
                if (ipAdressBytes.Length != subnetMaskBytes.Length)
                {
                    return "";
                }

                // The inverted mask sets every host bit. An address byte of 10 under a mask byte
                // of 0 becomes 255, while under a mask byte of 255 it stays 10.
                for (int i = 0; i < ipAdressBytes.Length; i++)
                {
                    //广播地址=取反子网掩码再与IP地址进行或(|)运算就OK
                    ipAdressBytes[i] = (byte)(~subnetMaskBytes[i] | ipAdressBytes[i]);
                }
                return new IPAddress(ipAdressBytes).ToString();
            }
            catch (Exception ex)
            {
                LoggingService.Error(nameof(UdpServiceManager) + "->" + nameof(GetBroadcast) + "->" + "Exception e e.ToString()=" + ex.ToString());
                return "";
            }
        }

        /// <summary>
        /// 启动监听
        /// </summary>
        public void Start(int port = 0)
        {
            LoggingService.Info(nameof(UdpServiceManager) + "->" + nameof(Start) + " 循环前");
            // Set before binding so the receive task started below does not exit at once.
            ListenForReply = true;
            try
            {
                // If no address gets bound, ReceiveMessage finds no client and returns at once.
                CreateUDPByIP(port);
                //在后台开启监听线程，监听业务端传回的数据
                Task receiveTask = new Task(() => { ReceiveMessage(); });
                receiveTask.Start();
            }
            catch (Exception ex)
            {
                System.Threading.Thread.Sleep(100);
                LoggingService.Error(nameof(UdpServiceManager) + "->" + nameof(Start)
                    + "->" + "Exception ex ex.ToString()" + ex.ToString() + ",port=" + port.ToString());
            }
        }

        /// <summary>
        /// 检查端口号是否被占用
        /// </summary>
        /// <param name="myPort"></param>
        /// <returns></returns>
        public bool GetIsPortOccupy(int myPort)
        {
            //获取本地计算机的网络连接和通信统计数据的信息
            IPGlobalProperties ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();

            //返回本地计算机上的UDP侦听端点的信息
            IPEndPoint[] udpListeners = ipGlobalProperties.GetActiveUdpListeners();

            //查询本机所有的UDP侦听
            return udpListeners.Any(p => p.Port == myPort);
        }

        /// <summary>
        /// 广播模式发送报文消息
        /// </summary>
        public async void SendMessageByBroadcast(string message, int port = 0)
        {
            // An empty message throws ArgumentNullException before anything is sent; the method is
            // async void, so the caller cannot await it.
            if (string.IsNullOrEmpty(message))
            {
                LoggingService.Info(nameof(UdpServiceManager) + "->" + nameof(SendMessageByBroadcast) + "->"
                    + "string.IsNullOrEmpty(message)"  );
                throw new ArgumentNullException("message cant not null");
            }

            // A manager that was never started, or has been closed, sends nothing and raises no
            // send result.
            if (!ListenForReply)
            {
                return;
            }

            // The port binds clients only for addresses that have none yet; existing clients keep
            // their port.
            CreateUDPByIP(port);

            byte[] bytSend = Encoding.UTF8.GetBytes(message);//得到UTF-8编码所代表的Byte数组
            int sendL = 0;
            foreach (KeyValuePair<string, UdpClient> udpPair in _cacheUDP)
            {
                if (_cacheIp.ContainsKey(udpPair.Key))
                {
                    // Up to three attempts per client, 100 ms apart, stopping at the first send
                    // that reports bytes.
                    for (int i = 0; i < 3; i++)
                    {
                        try
                        {
                            // Sent to this address's subnet broadcast on localPort, the port given
                            // to the constructor.
                            int sendLen = await udpPair.Value.SendAsync(bytSend, bytSend.Length, _cacheIp[udpPair.Key], localPort);
                            sendL = sendLen;
                            LoggingService.Info(nameof(UdpServiceManager) + "->" + nameof(SendMessageByBroadcast) + $"->最多发送3次 IP:{udpPair.Key}--{_cacheIp[udpPair.Key] }" + ",i=" + i + ",len=" + sendL);
                        }
                        catch (Exception)
                        {
                            sendL = 0;
                        }
                        if (sendL > 0)
                        {
                            break;
                        }
                        System.Threading.Thread.Sleep(100);
                    }

                }
            }
            // Reports the byte count of the last client's send, or 0 when that client's attempts
            // all failed or no client was tried.
            if (sendResultEvent != null)
            {
                sendResultEvent(sendL); 
            }
        }

        /// <summary>
        /// Starts listening where not yet and broadcasts the hello of this manager's port: the old one on the old port.
        /// </summary>
        public void BroadcastMessageSendHandle()
        {
            if (!ListenForReply)
            {
                Start();
            }
            SendMessageByBroadcast(localPort == ConstValueBase.UDPServerPortOld ? ConstValueBase.UdpBroadcastMessageOld : ConstValueBase.UdpBroadcastMessage);
        }

        public void Dispose()
        {
            CloseUdpCliend();
        }

        /// <summary>
        /// 关闭监听
        /// </summary>
        public void CloseUdpCliend()
        {
            // Cleared first so the receive loop stops even when no client exists and the early
            // return below is taken.
            ListenForReply = false;

            // With no clients, _cacheIp and the receive caches are left as they are.
            if (_cacheUDP == null || _cacheUDP.Count == 0 )
                return;

            _cacheIp.Clear();
            _cacheUdpReceive.Clear();
            _cacheUdpContinue.Clear();
            try
            {
                foreach (var udpPair in _cacheUDP)
                {
                    if (udpPair.Value != null)
                    {
                        udpPair.Value.EnableBroadcast = false;
                        udpPair.Value.Client.Shutdown(SocketShutdown.Both);
                        udpPair.Value.Close();
                        udpPair.Value.Dispose();
                    }
                }
              
                _cacheUDP.Clear();
            }
            catch (Exception e)
            {
                LoggingService.Error(nameof(UdpServiceManager) + "->" + nameof(CloseUdpCliend) + "->" +
                      "Exception e e.ToString()" + e.ToString());
            }
        }

        /// <summary>
        /// 监听业务端返回的数据，此方法是异步方法，会将传送端发送的数据通过事件代理的方式传出去
        /// </summary>
        private void ReceiveMessage()
        {
            // Counts 100 ms passes. After 3001 of them, about five minutes plus loop time, a full
            // garbage collection is forced and the count restarts.
            int i = 0;
            while (ListenForReply)
            {
                //UDP没有 如果没打开UDP 退出
                if (_cacheUDP == null || _cacheUDP.Count== 0)
                {
                    LoggingService.Info(nameof(UdpServiceManager) + "->" + nameof(ReceiveMessage) + "-> udpClient == null" );
                    return;
                }
                try
                {
                    foreach (var keyVPair in _cacheUDP)
                    {
                        if (keyVPair.Value!=null)
                        {
                            Task<UdpReceiveResult> udpReceiveResultTask = null;
                            // Each client has at most one receive outstanding: a new one starts
                            // only when none exists or the stored one has finished, faulted or
                            // been cancelled.
                            if (!_cacheUdpReceive.ContainsKey(keyVPair.Key))
                            {
                                udpReceiveResultTask = UDPClientExtend.ReceiveAsyncThread(keyVPair.Value, 1024);
                                _cacheUdpReceive.Add(keyVPair.Key, udpReceiveResultTask);
                            }
                            else
                            {
                                if (_cacheUdpReceive[keyVPair.Key].IsCanceled || _cacheUdpReceive[keyVPair.Key].IsCompleted || _cacheUdpReceive[keyVPair.Key].IsFaulted)
                                {
                                    udpReceiveResultTask = UDPClientExtend.ReceiveAsyncThread(keyVPair.Value, 1024);
                                    _cacheUdpReceive[keyVPair.Key] = udpReceiveResultTask;
                                }
                                else
                                {
                                    udpReceiveResultTask = _cacheUdpReceive[keyVPair.Key];
                                }
                            }
                            // The continuation is keyed by its receive task, so each receive gets
                            // one handler even though this loop revisits it every 100 ms.
                            if (!_cacheUdpContinue.ContainsKey(udpReceiveResultTask))
                            {
                                _cacheUdpContinue.Add(udpReceiveResultTask, CreateContinueTask(keyVPair, udpReceiveResultTask));

                            }
                            else
                            {
                                if (_cacheUdpContinue[udpReceiveResultTask].IsCanceled || _cacheUdpContinue[udpReceiveResultTask].IsCompleted || _cacheUdpContinue[udpReceiveResultTask].IsFaulted)
                                {
                                    _cacheUdpContinue[udpReceiveResultTask] = CreateContinueTask(keyVPair, udpReceiveResultTask);

                                }
                            }
                        }

                    }
                    i++;
                    System.Threading.Thread.Sleep(100);
                    if (i> 3000)
                    {
                        i = 0;
                        GC.Collect();
                        LoggingService.Info(nameof(UdpServiceManager) + "->" + nameof(ReceiveMessage) + "->" + "gc"   );
                    }
                }
                catch (Exception er)
                {
                    // CloseUdpCliend clearing _cacheUDP during the foreach throws here; with
                    // ListenForReply already false, the loop ends instead of logging.
                    if (ListenForReply==false)//刚好进去就关了高级监控  
                    {
                        break;
                    }
                    LoggingService.Error(nameof(UdpServiceManager) + "->" + nameof(ReceiveMessage) + "->" +
                        "Exception " , er);
                }
            }
        }

        /// 指定IP创建对象
        /// 1台功能计算机，多台HMI的情况：  根据IP分派到不同的UDP
        private Task CreateContinueTask(KeyValuePair<string, UdpClient> keyVPair, Task<UdpReceiveResult> udpReceiveResultTask)
        {
            // Runs only when the receive completed normally. A faulted or cancelled receive raises
            // nothing, and the loop starts a new receive on its next pass.
            return udpReceiveResultTask.ContinueWith((_taskResult) =>
            {
                LoggingService.Info(nameof(UdpServiceManager) + "->" + nameof(ReceiveMessage) + "->" +
                    "_taskResult:" + keyVPair.Key);
                if (_taskResult.Status == TaskStatus.RanToCompletion)
                {
                    UdpReceiveResult res = _taskResult.Result;

                    if (res.Buffer == null || res.RemoteEndPoint == null)
                        return;
                    //此处执行读取到的数据的逻辑
                    string str = Encoding.UTF8.GetString(res.Buffer);
                    //返回监听到结果的内容
                    string point = res.RemoteEndPoint.ToString();
                    // Each listener gets its own BoardRecMessage, but both wrap the same received
                    // buffer.
                    if (GetBoardRec != null)
                    {
                        GetBoardRec(null, new BoardRecMessage(res.Buffer, point));
                        LoggingService.Info(nameof(UdpServiceManager) + "->" + nameof(ReceiveMessage) + "->" + " GetBoardRec Invoke"  );
                    }
                    else
                    {
                        LoggingService.Info(nameof(UdpServiceManager) + "->" + nameof(ReceiveMessage) + "->" + " GetBoardRec == null" );
                    }

                    ViewUsedIPAddr?.Invoke(this, new BoardRecMessage(res.Buffer, point));
                    // recvMessageEvent gets the datagram decoded as UTF-8 text, after the two
                    // byte-based handlers.
                    if (recvMessageEvent != null)
                    {
                        recvMessageEvent(str);
                    }
                }
            }, TaskContinuationOptions.OnlyOnRanToCompletion);
        }
    }

}
