using System.IO.Ports;
using System.Linq;
using System.Text.RegularExpressions;

namespace Hmi.Simulator
{
    /// <summary>
    /// The serial ports of this PC.
    /// </summary>
    public static class MyIoService
    {
        /// <summary>
        /// The numbers of the local serial ports (COM3 gives 3).
        /// </summary>
        public static int[] GetSerialPorts() => SerialPort.GetPortNames().Select(n => Regex.Match(n, @"\d+$")).Where(m => m.Success).Select(m => int.Parse(m.Value)).ToArray();
    }
}
