using System.Net.Sockets;
using System.Runtime.CompilerServices;

namespace Hmi.Download.Implement.ConnectImpl
{
    /// <summary>
    /// The network-cable link to the panel (ports 5050 and 3434): a plain TCP link; the password
    /// goes with each frame.
    /// </summary>
    public class NetImpl : RemoteV1Impl
    {
        public NetImpl()
        {
            MaxRetryCount = ConstConfig.NetRetryCount;
            TimeOut = ConstConfig.NetReadTimeOut;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Connect()
        {
            try
            {
                client = new TcpClient { ReceiveTimeout = TimeOut, SendTimeout = ConstConfig.NetWriteTimeOut };
                client.Connect(Ip, Port);
                return true;
            }
            catch (SocketException)
            {
                DisConnect();
                return false;
            }
        }
    }
}
