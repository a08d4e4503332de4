// Stand-in for the HMI operator panel (a device, not rebuilt here): it answers the remote
// download link as 002's RemoteDownloadClient and 013's RemoteV1Impl speak it, on 127.0.0.1 and
// the port given to it, and keeps what is downloaded. A test or a run starts it in process.
using System;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace Hmi.Stubs.Panel
{
    public class PanelStandIn : IDisposable
    {
        private readonly TcpListener listener;
        private byte[] receiving;

        /// <summary>
        /// The password the panel accepts.
        /// </summary>
        public string Password { get; set; } = "";

        public string Version { get; set; } = "1.0.0";

        public string Model { get; set; } = "HMI-STANDIN";

        /// <summary>
        /// The last file downloaded in full.
        /// </summary>
        public byte[] Downloaded { get; private set; }

        /// <summary>
        /// Passwords refused so far.
        /// </summary>
        public int RefusedCount { get; private set; }

        /// <summary>
        /// Function codes of the panel commands received (reboot, start, diagnose...).
        /// </summary>
        public System.Collections.Generic.List<byte> Commands { get; } = new System.Collections.Generic.List<byte>();

        /// <summary>
        /// The port listened on (the one given, or the one the system chose for 0).
        /// </summary>
        public int RemotePort { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public PanelStandIn(int remotePort)
        {
            listener = new TcpListener(IPAddress.Loopback, remotePort);
            listener.Start();
            new Thread(AcceptLoop) { IsBackground = true }.Start();
        }

        private void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                byte[] header = new byte[10];
                while (ReadFully(stream, header, 10))
                {
                    // The length (function code and data) is in CDAB word order at bytes 6-9.
                    int length = header[8] << 24 | header[9] << 16 | header[6] << 8 | header[7];
                    byte[] body = new byte[length];
                    if (!ReadFully(stream, body, length))
                    {
                        return;
                    }
                    byte[] payload = new byte[length - 1];
                    Array.Copy(body, 1, payload, 0, payload.Length);
                    byte code;
                    byte[] reply = Answer(body[0], payload, out code);
                    byte[] frame = new byte[11 + reply.Length];
                    Array.Copy(header, frame, 6);
                    int replyLength = reply.Length + 1;
                    frame[6] = (byte)(replyLength >> 8);
                    frame[7] = (byte)replyLength;
                    frame[8] = (byte)(replyLength >> 24);
                    frame[9] = (byte)(replyLength >> 16);
                    frame[10] = code;
                    reply.CopyTo(frame, 11);
                    stream.Write(frame, 0, frame.Length);
                }
            }
        }

        private byte[] Answer(byte functionCode, byte[] payload, out byte code)
        {
            code = functionCode;
            switch (functionCode)
            {
                case 0x01:
                    string md5;
                    using (MD5 hash = MD5.Create())
                    {
                        md5 = BitConverter.ToString(hash.ComputeHash(Encoding.UTF8.GetBytes(Password))).Replace("-", "");
                    }
                    bool ok = string.Equals(md5, Encoding.ASCII.GetString(payload), StringComparison.OrdinalIgnoreCase);
                    if (!ok)
                    {
                        RefusedCount++;
                    }
                    return new byte[] { (byte)(ok ? 1 : 0) };
                case 0x02:
                    return Encoding.ASCII.GetBytes(Version);
                case 0x03:
                    return Encoding.ASCII.GetBytes(Model);
                case 0x0A:
                    // File MD5 (16 bytes), size (4), download type (2), interval (2); answered with
                    // ready (2), the MD5 back (16) and the break point 0 (4).
                    receiving = new byte[BitConverter.ToUInt32(payload, 16)];
                    byte[] init = new byte[22];
                    init[0] = 1;
                    Array.Copy(payload, 0, init, 2, 16);
                    return init;
                case 0x0B:
                    // Start position (4) and data; answered with success (1) and error code (2).
                    uint start = BitConverter.ToUInt32(payload, 0);
                    int size = payload.Length - 4;
                    if (receiving == null || start + size > receiving.Length)
                    {
                        return new byte[] { 0, 1, 0 };
                    }
                    Array.Copy(payload, 4, receiving, start, size);
                    if (start + size == receiving.Length)
                    {
                        Downloaded = receiving;
                    }
                    return new byte[] { 1, 0, 0 };
                case 0x07:
                case byte command when command >= 17 && command <= 23:
                    // Reboot, and the commands start, stop, restart, simulate, analogue, stand by
                    // and diagnose (CmdDefine's numbers).
                    Commands.Add(functionCode);
                    return Encoding.ASCII.GetBytes("OK");
                default:
                    code = 0xF0;
                    return new byte[] { functionCode };
            }
        }

        private static bool ReadFully(NetworkStream stream, byte[] buffer, int count)
        {
            int offset = 0;
            while (offset < count)
            {
                int read = stream.Read(buffer, offset, count - offset);
                if (read <= 0)
                {
                    return false;
                }
                offset += read;
            }
            return true;
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}
