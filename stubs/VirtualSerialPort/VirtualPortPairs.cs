// Stand-in for the virtual serial port driver (VSPD, CreateVirtualCom.exe), which can't be had
// here: it keeps the pairs of port names made in this process. No port device is made, so a
// SerialPort can't open these names.
using System.Collections.Generic;
using System.Linq;

namespace Hmi.Stubs.VirtualSerialPort
{
    public static class VirtualPortPairs
    {
        private static readonly List<KeyValuePair<string, string>> pairs = new List<KeyValuePair<string, string>>();

        public static void Create(string portA, string portB)
        {
            lock (pairs)
            {
                pairs.Add(new KeyValuePair<string, string>(portA, portB));
            }
        }

        public static List<KeyValuePair<string, string>> List()
        {
            lock (pairs)
            {
                return pairs.ToList();
            }
        }

        /// <summary>
        /// Deletes the pair that holds the port.
        /// </summary>
        public static void Delete(string port)
        {
            lock (pairs)
            {
                pairs.RemoveAll(p => p.Key == port || p.Value == port);
            }
        }
    }
}
