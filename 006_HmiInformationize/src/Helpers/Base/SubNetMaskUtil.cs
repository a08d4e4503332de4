using System;
using System.Linq;
using System.Net;

namespace Hmi.Informationize.Helpers.Base
{
    /// <summary>
    /// The subnet of an address by its class (A /8, B /16, C and above /24): its mask, network,
    /// first and last host, and the address pool from the address to the last host.
    /// </summary>
    public class SubNetMaskUtil
    {
        public SubNetMaskUtil(string ip)
        {
            uint address = ToUInt(ip);
            int first = (int)(address >> 24);
            uint mask = first < 128 ? 0xFF000000 : first < 192 ? 0xFFFF0000 : 0xFFFFFF00;
            uint network = address & mask;
            uint broadcast = network | ~mask;
            SubnetMask = ToText(mask);
            NetSegment = ToText(network);
            FirstIp = ToText(network + 1);
            LastIp = ToText(broadcast - 1);
            IpScopeStart = address > network && address < broadcast ? ip : FirstIp;
            IpScopeEnd = LastIp;
        }

        public string SubnetMask { get; }

        public string NetSegment { get; }

        public string FirstIp { get; }

        public string LastIp { get; }

        public string IpScopeStart { get; }

        public string IpScopeEnd { get; }

        /// <summary>
        /// True for a mask whose ones are all before its zeros (0.0.0.0 and 255.255.255.255 not).
        /// </summary>
        public static bool IsMask(string mask)
        {
            uint value = ToUInt(mask);
            uint inverse = ~value;
            return value != 0 && inverse != 0 && (inverse & (inverse + 1)) == 0;
        }

        /// <summary>
        /// True when the address is neither the network nor the broadcast address under the mask.
        /// </summary>
        public static bool IsHost(string ip, string mask)
        {
            uint address = ToUInt(ip);
            uint m = ToUInt(mask);
            return (address & ~m) != 0 && (address | m) != uint.MaxValue;
        }

        internal static uint ToUInt(string ip)
        {
            return IPAddress.Parse(ip).GetAddressBytes().Aggregate(0u, (sum, b) => (sum << 8) | b);
        }

        internal static string ToText(uint value)
        {
            return string.Join(".", new[] { value >> 24, (value >> 16) & 255, (value >> 8) & 255, value & 255 });
        }
    }
}
