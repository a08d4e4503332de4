using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using Hmi.Stubs.VirtualSerialPort;

namespace Hmi.Informationize.VPNFunction
{
    /// <summary>
    /// Addresses of the transfer channels, and the virtual serial port pairs of the driver.
    /// </summary>
    public static class RemoteConnectionHelper
    {
        private static List<string> pairs = new List<string>();

        public static void InitServiceLog(int channel)
        {
            Trace.WriteLine("transmission channel " + channel + " starts");
        }

        /// <summary>
        /// The channel's end point: the host of ip (before any ":port&amp;options") on
        /// PortForIEDataTransfers plus the channel.
        /// </summary>
        public static IPEndPoint MakeFlagIPEndPoint(string ip, int channel)
        {
            string host = ip.Split(':', '&')[0];
            return new IPEndPoint(IPAddress.Parse(host), DefObj.PortForIEDataTransfers + channel);
        }

        /// <summary>
        /// Reads the driver's pairs again, as "COMa-COMb" lines.
        /// </summary>
        public static void ScanHardware()
        {
            pairs = VirtualPortPairs.List().Select(p => p.Key + "-" + p.Value).ToList();
        }

        public static List<string> TakeOutInfo()
        {
            return pairs;
        }

        /// <summary>
        /// The index of the pair that holds the port, or -1.
        /// </summary>
        public static int GetOurPortPairNum(string portName, List<string> info)
        {
            return info.FindIndex(p => p.Split('-').Contains(portName));
        }

        public static void DeletePortPair(int pairIndex)
        {
            if (pairIndex >= 0 && pairIndex < pairs.Count)
            {
                VirtualPortPairs.Delete(pairs[pairIndex].Split('-')[0]);
            }
        }
    }
}
