/*
 * Reads command-line arguments as either a project file to open or a network endpoint. With one
 * argument, it becomes PrjPath if such a file exists, and otherwise it is parsed as an IP address
 * with Port set to 9999. Two arguments are read as an IP address and a port. Any other count, or a
 * first argument that does not parse, leaves the fields at null and 0.
 */
using System.Net;
using System.IO;

namespace Hmi.Core.Config
{
    public class LaunchCmdConfig
    {
        public string PrjPath;
        public IPAddress IpAddress;
        public int Port;
        public LaunchCmdConfig(string[] args)
        {
            if (args.Length == 1)
            {
                if (File.Exists(args[0]))
                {
                    PrjPath = args[0];
                    return;
                }
                IPAddress ip;
                if (IPAddress.TryParse(args[0], out ip))
                {
                    this.IpAddress = ip;
                    this.Port = 9999;
                }
                return;
            }
            IPAddress ipSecond;
            if (args.Length == 2 && IPAddress.TryParse(args[0], out ipSecond))
            {
                this.IpAddress = ipSecond;
                int port;
                // If the second argument is not an integer, IpAddress is still set but Port stays
                // 0.
                if (int.TryParse(args[1], out port))
                {
                    this.Port = port;
                    
                }
            }
        }
    }
}
