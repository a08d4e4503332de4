using System;
using System.IO;
using System.Net.Sockets;

namespace Hmi.Link.V2
{
    /// <summary>
    /// The TCP connection to a panel: connects on first use and reads or writes exact byte counts,
    /// each within the timeout.
    /// </summary>
    public class TcpBytesTransfer
    {
        private readonly string ip;
        private readonly int port;
        private readonly int timeout;
        private TcpClient client;
        private NetworkStream stream;

        public TcpBytesTransfer(string ip, int port, int timeout)
        {
            this.ip = ip;
            this.port = port;
            this.timeout = timeout;
        }

        private NetworkStream Stream()
        {
            if (stream == null)
            {
                client = new TcpClient();
                if (!client.ConnectAsync(ip, port).Wait(timeout))
                {
                    Close();
                    throw new IOException($"no connection to {ip}:{port}");
                }
                client.ReceiveTimeout = client.SendTimeout = timeout;
                stream = client.GetStream();
            }
            return stream;
        }

        /// <summary>
        /// False, and the connection closed, when the bytes could not be written.
        /// </summary>
        public bool Send(byte[] data, int len)
        {
            try
            {
                Stream().Write(data, 0, len);
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is SocketException || ex is AggregateException)
            {
                Close();
                return false;
            }
        }

        /// <summary>
        /// Null, and the connection closed, when len bytes do not arrive in time.
        /// </summary>
        public byte[] Recv(int len)
        {
            byte[] data = new byte[len];
            if (len == 0)
            {
                return data;
            }
            try
            {
                int read = 0;
                while (read < len)
                {
                    int n = Stream().Read(data, read, len - read);
                    if (n <= 0)
                    {
                        Close();
                        return null;
                    }
                    read += n;
                }
                return data;
            }
            catch (Exception ex) when (ex is IOException || ex is SocketException || ex is AggregateException)
            {
                Close();
                return null;
            }
        }

        public void Close()
        {
            stream?.Close();
            client?.Close();
            stream = null;
            client = null;
        }
    }
}
