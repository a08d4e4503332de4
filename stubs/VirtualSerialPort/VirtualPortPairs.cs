// Stand-in for the virtual serial port driver (VSPD, CreateVirtualCom.exe), which can't be had
// here: it lists and deletes the driver's pairs of port names. Nothing in this program makes a
// pair (CreateVirtualCom.exe is not run), so the list stays empty and no port device exists.
using System.Collections.Generic;
using System.Linq;

namespace Hmi.Stubs.VirtualSerialPort
{
    public static class VirtualPortPairs
    {
        private static readonly List<KeyValuePair<string, string>> pairs = new List<KeyValuePair<string, string>>();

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
