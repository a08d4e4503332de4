/*
 * Groups an IP address, a default gateway and a subnet mask, all as strings.
 */
using System.Net.NetworkInformation;
using System.Management;

namespace Hmi.Core.Tool
{
    public struct NetInfo
    {
        public string IpAddr;
        public string Defaultgateway;
        public string SubNetMask;
    }
}
