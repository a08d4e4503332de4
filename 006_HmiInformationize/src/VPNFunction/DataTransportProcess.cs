using System;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Hmi.Informationize.VPNFunction
{
    /// <summary>
    /// One transfer channel: it passes bytes between the local side (SerialPort1, or the inbound
    /// connection Socket2) and the far side (Socket1, dialled to the panel), both ways.
    /// </summary>
    public class DataTransportProcess
    {
        private readonly InformationizeHelper maditor;

        private bool closed;

        public DataTransportProcess(InformationizeHelper maditor, bool isServer)
        {
            this.maditor = maditor;
        }

        public SerialPort SerialPort1 { get; set; }

        public TcpClient Socket1 { get; set; }

        public TcpClient Socket2 { get; set; }

        public IPEndPoint IPEndPoint { get; set; }

        public PortConfig PortConfig { get; set; }

        /// <summary>
        /// Raised with the bytes read from the local side.
        /// </summary>
        public event Action<byte[]> dataIn;

        /// <summary>
        /// Sends bytes read from the local side to the far side.
        /// </summary>
        public void DataInLocalPort1_DataReceived(byte[] data)
        {
            Socket1?.GetStream().Write(data, 0, data.Length);
        }

        /// <summary>
        /// Starts passing what the far side sends to the local side, until either side closes.
        /// </summary>
        public void PortCommunicationRetailStart()
        {
            NetworkStream far = Socket1.GetStream();
            Task.Factory.StartNew(delegate
            {
                byte[] buffer = new byte[4096];
                try
                {
                    int n;
                    while (!closed && (n = far.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        byte[] data = new byte[n];
                        Array.Copy(buffer, data, n);
                        BufferProcessing(data);
                    }
                }
                catch (IOException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
            }, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Reads once from the local side and raises dataIn with what came; an ended connection
        /// throws, which ends the channel's loop.
        /// </summary>
        public void GetInData()
        {
            byte[] buffer = new byte[4096];
            int n;
            if (SerialPort1 != null)
            {
                try
                {
                    n = SerialPort1.Read(buffer, 0, buffer.Length);
                }
                catch (TimeoutException)
                {
                    return;
                }
            }
            else
            {
                n = Socket2.GetStream().Read(buffer, 0, buffer.Length);
                if (n == 0)
                {
                    throw new IOException("the local connection is closed");
                }
            }
            byte[] data = new byte[n];
            Array.Copy(buffer, data, n);
            dataIn?.Invoke(data);
        }

        /// <summary>
        /// Writes bytes that came from the far side to the local side.
        /// </summary>
        public void BufferProcessing(byte[] data)
        {
            if (SerialPort1 != null)
            {
                SerialPort1.Write(data, 0, data.Length);
            }
            else
            {
                Socket2?.GetStream().Write(data, 0, data.Length);
            }
        }

        public void Close()
        {
            closed = true;
            Socket1?.Close();
            Socket2?.Close();
        }
    }
}
