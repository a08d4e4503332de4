using System.IO.Ports;

namespace Hmi.Informationize.VPNFunction
{
    /// <summary>
    /// Frame types of a serial transfer.
    /// </summary>
    public static class FrameType
    {
        public const int FT_RTU = 0;
        public const int FT_RTUOdd = 1;
    }

    /// <summary>
    /// The serial device of a transfer: port and baud rate as the page shows them.
    /// </summary>
    public class HmiSerialCommDev
    {
        public HmiSerialCommDev(string portName, string baudRate)
        {
            PortName = portName;
            BaudRate = baudRate;
        }

        public string PortName { get; }

        public string BaudRate { get; }
    }

    /// <summary>
    /// Turns the page's serial choices into a transfer's settings.
    /// </summary>
    public static class GetPageInput
    {
        /// <summary>
        /// The frame as data bits, parity letter and stop bits, such as "8N1".
        /// </summary>
        public static string GetFrameFormat(int dataBits, StopBits stopBits, Parity parity)
        {
            string stop = stopBits == StopBits.OnePointFive ? "1.5" : ((int)stopBits).ToString();
            return dataBits + parity.ToString().Substring(0, 1) + stop;
        }

        public static int GetFrameType(int frameType)
        {
            return frameType == FrameType.FT_RTUOdd ? FrameType.FT_RTUOdd : FrameType.FT_RTU;
        }

        /// <summary>
        /// The frame type of a parity choice: odd parity gives FT_RTUOdd.
        /// </summary>
        public static int GetFrameType(string parity)
        {
            return parity != null && parity.Contains("Odd") ? FrameType.FT_RTUOdd : FrameType.FT_RTU;
        }
    }
}
