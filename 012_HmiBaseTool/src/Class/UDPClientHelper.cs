using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Hmi.BaseTool.Class
{
    /// <summary>
    /// 本机网络地址
    /// </summary>
    public static class UDPClientHelper
    {
        /// <summary>
        /// The first IPv4 address of a network interface that is up and not loopback, else
        /// 127.0.0.1.
        /// </summary>
        public static string GetClientIp()
        {
            IPAddress address = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .SelectMany(n => n.GetIPProperties().UnicastAddresses)
                .Select(a => a.Address)
                .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
            return (address ?? IPAddress.Loopback).ToString();
        }
    }
}
