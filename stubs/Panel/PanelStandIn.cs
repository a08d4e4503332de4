// Stand-in for the HMI operator panel (a device, not rebuilt here): it answers the remote
// download link as 002's RemoteDownloadClient and 013's RemoteV1Impl speak it, the LAN frames
// (0xA5, TLV) of 013's TransPort handlers and the UDP scan of 005's UdpServiceManager, on
// 127.0.0.1 and the ports given to it (0: the system picks), and keeps what is downloaded.
// A test or a run starts it in process.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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
        private readonly TcpListener[] lanListeners;
        private readonly UdpClient scanListener;
        private byte[] receiving;
        private string receivingPath;
        private uint receivingCrc;
        private bool uploadVerified;
        private byte[] uploading;

        /// <summary>
        /// The password that the remote link asks before an upload.
        /// </summary>
        public string UploadPassword { get; set; } = "";

        /// <summary>
        /// The panel's name, series and model number, and device id, as the scan answers them.
        /// </summary>
        public string LocalName { get; set; } = "StandIn";

        public byte Series { get; set; } = 1;

        public byte ModelNo { get; set; } = 0;

        public string DeviceID { get; set; } = "STANDIN-0001";

        /// <summary>
        /// Told of each request received (the stand-in panel program prints them).
        /// </summary>
        public Action<string> Received;

        /// <summary>
        /// The files downloaded, by the path given with them.
        /// </summary>
        public Dictionary<string, byte[]> Files { get; } = new Dictionary<string, byte[]>();

        /// <summary>
        /// The commands received over the LAN (CmdEnum names).
        /// </summary>
        public List<string> CommandNames { get; } = new List<string>();

        /// <summary>
        /// The LAN ports (commands, files) and the UDP scan port listened on.
        /// </summary>
        public int CommonPort { get { return ((IPEndPoint)lanListeners[0].LocalEndpoint).Port; } }

        public int DownLoadPort { get { return ((IPEndPoint)lanListeners[1].LocalEndpoint).Port; } }

        public int ScanPort { get { return ((IPEndPoint)scanListener.Client.LocalEndPoint).Port; } }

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

        public PanelStandIn(int remotePort, int commonPort = 0, int downLoadPort = 0, int scanPort = 0)
        {
            listener = new TcpListener(IPAddress.Loopback, remotePort);
            listener.Start();
            new Thread(() => AcceptLoop(listener, Serve)) { IsBackground = true }.Start();
            lanListeners = new[] { new TcpListener(IPAddress.Loopback, commonPort), new TcpListener(IPAddress.Loopback, downLoadPort) };
            foreach (TcpListener lan in lanListeners)
            {
                lan.Start();
                new Thread(() => AcceptLoop(lan, ServeLan)) { IsBackground = true }.Start();
            }
            // The scan is a broadcast, so its port listens on every address.
            scanListener = new UdpClient(new IPEndPoint(IPAddress.Any, scanPort));
            new Thread(ScanLoop) { IsBackground = true }.Start();
        }

        private static void AcceptLoop(TcpListener tcpListener, Action<TcpClient> serve)
        {
            try
            {
                while (true)
                {
                    TcpClient client = tcpListener.AcceptTcpClient();
                    new Thread(() => serve(client)) { IsBackground = true }.Start();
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
            Received?.Invoke("remote: function code " + functionCode + ", " + payload.Length + " bytes");
            switch (functionCode)
            {
                case 0x01:
                    string md5 = Md5(Password);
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
                case 0x05:
                    uploadVerified = string.Equals(Md5(UploadPassword), Encoding.ASCII.GetString(payload), StringComparison.OrdinalIgnoreCase);
                    RefusedCount += uploadVerified ? 0 : 1;
                    return new byte[] { (byte)(uploadVerified ? 1 : 0) };
                case 0x04:
                    // Start (4), most bytes (4), panel path; answered with the size (4), the CRC-32
                    // (4) and the block.
                    byte[] file = FileAt(Encoding.UTF8.GetString(payload, 8, payload.Length - 8));
                    if (!uploadVerified || file == null)
                    {
                        code = 0xF0;
                        return new byte[] { functionCode };
                    }
                    int from = BitConverter.ToInt32(payload, 0);
                    byte[] block = file.Skip(from).Take(BitConverter.ToInt32(payload, 4)).ToArray();
                    return BitConverter.GetBytes(file.Length).Concat(BitConverter.GetBytes(Force.Crc32.Crc32Algorithm.Compute(file))).Concat(block).ToArray();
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

        private static string Md5(string text)
        {
            using (MD5 hash = MD5.Create())
            {
                return BitConverter.ToString(hash.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "");
            }
        }

        /// <summary>
        /// A kept file; an empty path is the last project downloaded.
        /// </summary>
        private byte[] FileAt(string path)
        {
            path = path.TrimEnd('\0');
            byte[] file;
            return path.Length == 0 ? Downloaded : Files.TryGetValue(path, out file) ? file : null;
        }

        /// <summary>
        /// LAN frames: start 0xA5, protocol, command, length (4, low first) of the TLV block (its
        /// byte count, then tag, length, value) and the content, the content, CRC-32 (4) of all
        /// before. The answer is a frame of the same command.
        /// </summary>
        private void ServeLan(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                byte[] head = new byte[7];
                while (ReadFully(stream, head, 7))
                {
                    int length = BitConverter.ToInt32(head, 3);
                    byte[] rest = new byte[length + 4];
                    if (head[0] != 0xA5 || !ReadFully(stream, rest, rest.Length))
                    {
                        return;
                    }
                    byte[] body = head.Concat(rest.Take(length)).ToArray();
                    if (BitConverter.ToUInt32(rest, length) != Force.Crc32.Crc32Algorithm.Compute(body))
                    {
                        return;
                    }
                    Dictionary<byte, byte[]> tags = new Dictionary<byte, byte[]>();
                    for (int i = 1; i < rest[0] + 1; i += 2 + rest[i + 1])
                    {
                        tags[rest[i]] = rest.Skip(i + 2).Take(rest[i + 1]).ToArray();
                    }
                    byte[] content = rest.Skip(rest[0] + 1).Take(length - rest[0] - 1).ToArray();
                    bool passwordOk = Encoding.UTF8.GetString(tags[0x41]) == Password;
                    byte[] reply = new byte[] { 0xA5, head[1], head[2], 0, 0, 0, 0, 0 }.Concat(AnswerLan(head[2], passwordOk, tags, content)).ToArray();
                    BitConverter.GetBytes(reply.Length - 7).CopyTo(reply, 3);
                    reply = reply.Concat(BitConverter.GetBytes(Force.Crc32.Crc32Algorithm.Compute(reply))).ToArray();
                    stream.Write(reply, 0, reply.Length);
                }
            }
        }

        /// <summary>
        /// Commands (TransCommand): 1 command (CmdLev2, answered CmdRec), 2 download start
        /// (FileLev2, answered RecNew), 3 package (index tag 0x50 of 204,800-byte packages,
        /// answered Rec), 7 download end (checks the CRC-32), 4 upload start (FileLev2, answered
        /// RecNew), 5 package from the start given (answered with the data), 6 upload end.
        /// </summary>
        private byte[] AnswerLan(byte cmd, bool passwordOk, Dictionary<byte, byte[]> tags, byte[] content)
        {
            Received?.Invoke("LAN: command " + cmd + ", " + content.Length + " bytes" + (passwordOk ? "" : ", wrong password"));
            if (!passwordOk)
            {
                RefusedCount++;
            }
            byte fileCode = (byte)(passwordOk ? 0 : 12);
            switch (cmd)
            {
                case 1:
                    string name = Encoding.ASCII.GetString(content, 4, 16).TrimEnd('\0');
                    if (passwordOk)
                    {
                        CommandNames.Add(name);
                    }
                    byte[] rec = new byte[137];
                    rec[4] = (byte)(passwordOk ? 0 : 2);
                    Encoding.ASCII.GetBytes(name == "GetVersion" ? Version : "OK").CopyTo(rec, 5);
                    return rec;
                case 2:
                    if (passwordOk)
                    {
                        receiving = new byte[BitConverter.ToUInt32(content, 5)];
                        receivingCrc = BitConverter.ToUInt32(content, 9);
                        receivingPath = Encoding.UTF8.GetString(content, 17, 128).TrimEnd('\0');
                    }
                    return RecFrame(fileCode, 0, 0, true);
                case 3:
                    long at = (long)BitConverter.ToUInt32(tags[0x50], 0) * 204800;
                    if (!passwordOk || receiving == null || at + content.Length > receiving.Length)
                    {
                        return RecFrame(4, 0, 0, false);
                    }
                    content.CopyTo(receiving, at);
                    return RecFrame(0, 0, 0, false);
                case 7:
                    if (!passwordOk || receiving == null || Force.Crc32.Crc32Algorithm.Compute(receiving) != receivingCrc)
                    {
                        return RecFrame(2, 0, 0, false);
                    }
                    Files[receivingPath] = Downloaded = receiving;
                    return RecFrame(0, 0, 0, false);
                case 4:
                    byte[] file = uploading = FileAt(Encoding.UTF8.GetString(content, 17, 128));
                    if (passwordOk && file == null)
                    {
                        fileCode = 13;
                    }
                    return file == null || !passwordOk ? RecFrame(fileCode, 0, 0, true) : RecFrame(0, (uint)file.Length, Force.Crc32.Crc32Algorithm.Compute(file), true);
                case 5:
                    return passwordOk ? (uploading ?? new byte[0]).Skip((int)BitConverter.ToUInt32(content, 0)).Take(204800).ToArray() : new byte[0];
                default:
                    return RecFrame(passwordOk ? (byte)9 : fileCode, 0, 0, false);
            }
        }

        /// <summary>
        /// Rec (start, code, size, CRC, end) or, with the break point 0, RecNew.
        /// </summary>
        private static byte[] RecFrame(byte code, uint size, uint crc, bool withBreakPoint)
        {
            byte[] rec = new byte[withBreakPoint ? 21 : 17];
            rec[4] = code;
            BitConverter.GetBytes(size).CopyTo(rec, 5);
            BitConverter.GetBytes(crc).CopyTo(rec, 9);
            return rec;
        }

        /// <summary>
        /// Answers a scan ("Hello, HMI-Tool") with the old 62-byte layout: name at 16, series and
        /// model number at 50 and 51, device id from 52.
        /// </summary>
        private void ScanLoop()
        {
            try
            {
                while (true)
                {
                    IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] hello = scanListener.Receive(ref from);
                    if (!Encoding.UTF8.GetString(hello).StartsWith("Hello, HMI-Tool"))
                    {
                        continue;
                    }
                    Received?.Invoke("scan from " + from);
                    byte[] answer = new byte[52 + 16];
                    Encoding.UTF8.GetBytes(LocalName).Take(32).ToArray().CopyTo(answer, 16);
                    answer[50] = Series;
                    answer[51] = ModelNo;
                    Encoding.UTF8.GetBytes(DeviceID).Take(16).ToArray().CopyTo(answer, 52);
                    scanListener.Send(answer, answer.Length, from);
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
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
            Array.ForEach(lanListeners, lan => lan.Stop());
            scanListener.Close();
        }
    }
}
