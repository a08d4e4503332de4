// Stand-in for the M2Mqtt library (uPLibrary.Networking.M2Mqtt), which no registry serves for
// .NET Framework: a small MQTT 3.1.1 client over a plain TCP socket with only the members that
// 004_HmiLinkV2 calls (connect, subscribe, unsubscribe, publish at QoS 0 or 1, receive).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using uPLibrary.Networking.M2Mqtt.Messages;

namespace uPLibrary.Networking.M2Mqtt
{
    /// <summary>
    /// Speaks MQTT 3.1.1 over a plain TCP socket: Connect starts a reader thread that decodes each
    /// packet, answers incoming QoS 1 publishes and sets the event waiting on a packet id, and a
    /// dispatcher thread that raises MqttMsgPublishReceived from a queue. Unlike M2Mqtt, whose
    /// Subscribe, Unsubscribe and Publish return the message id at once and report the
    /// acknowledgement by event, here they and a QoS 1 Publish block until it arrives and throw
    /// IOException after ten seconds.
    /// </summary>
    public enum MqttSslProtocols
    {
        None
    }

    public class MqttClient
    {
        public delegate void MqttMsgPublishEventHandler(object sender, MqttMsgPublishEventArgs e);

        /// <summary>
        /// Raised for each PUBLISH the broker sends, in order, on a thread of its own, so that a
        /// handler may publish and wait for the acknowledgement.
        /// </summary>
        public event MqttMsgPublishEventHandler MqttMsgPublishReceived;

        private const int AckTimeout = 10000;
        private readonly string host;
        private readonly int port;
        private TcpClient tcp;
        private NetworkStream stream;
        private readonly object writeLock = new object();
        private readonly Dictionary<ushort, ManualResetEvent> pendingAcks = new Dictionary<ushort, ManualResetEvent>();
        private readonly ManualResetEvent connAck = new ManualResetEvent(false);
        private byte connAckCode = 0xFF;
        private int nextId;
        private readonly BlockingCollection<MqttMsgPublishEventArgs> received = new BlockingCollection<MqttMsgPublishEventArgs>();

        public bool IsConnected { get; private set; }

        public MqttClient(string brokerHostName, int brokerPort, bool secure, X509Certificate caCert,
            X509Certificate clientCert, MqttSslProtocols sslProtocol)
        {
            // A secure connection throws here, unlike M2Mqtt, which wraps the socket in an
            // SslStream when secure is true.
            if (secure) throw new NotSupportedException("TLS is not supported by this stand-in");
            host = brokerHostName;
            port = brokerPort;
        }

        /// <summary>
        /// Opens the socket and sends CONNECT with a clean session and no keep-alive; returns the
        /// CONNACK return code (MqttMsgConnack.CONN_ACCEPTED on success).
        /// </summary>
        public byte Connect(string clientId, string username, string password)
        {
            tcp = new TcpClient(host, port) { NoDelay = true };
            stream = tcp.GetStream();
            var body = new MemoryStream();
            WriteString(body, "MQTT");
            body.WriteByte(4);
            byte flags = 0x02;
            if (!string.IsNullOrEmpty(username)) flags |= 0x80;
            if (!string.IsNullOrEmpty(username) && password != null) flags |= 0x40;
            body.WriteByte(flags);
            // The keep-alive is zero and no PINGREQ is ever sent, unlike M2Mqtt, whose Connect
            // without a keep-alive argument asks for 60 seconds and pings the broker.
            body.WriteByte(0); body.WriteByte(0);
            WriteString(body, clientId ?? "");
            if ((flags & 0x80) != 0) WriteString(body, username);
            if ((flags & 0x40) != 0) WriteString(body, password);
            new Thread(ReadLoop) { IsBackground = true, Name = "M2Mqtt reader" }.Start();
            new Thread(DispatchLoop) { IsBackground = true, Name = "M2Mqtt dispatcher" }.Start();
            Send(0x10, body.ToArray());
            if (!connAck.WaitOne(AckTimeout)) throw new IOException("no CONNACK from the broker");
            IsConnected = connAckCode == MqttMsgConnack.CONN_ACCEPTED;
            return connAckCode;
        }

        public void Disconnect()
        {
            try { Send(0xE0, new byte[0]); } catch (IOException) { } catch (ObjectDisposedException) { }
            Close();
        }

        /// <summary>Sends SUBSCRIBE and waits for its SUBACK; returns the packet id.</summary>
        public ushort Subscribe(string[] topics, byte[] qosLevels)
        {
            ushort id = NewId();
            var body = new MemoryStream();
            WriteId(body, id);
            for (int i = 0; i < topics.Length; i++)
            {
                WriteString(body, topics[i]);
                body.WriteByte(qosLevels[i]);
            }
            SendAndWait(0x82, body.ToArray(), id);
            return id;
        }

        public ushort Unsubscribe(string[] topics)
        {
            ushort id = NewId();
            var body = new MemoryStream();
            WriteId(body, id);
            foreach (var topic in topics) WriteString(body, topic);
            SendAndWait(0xA2, body.ToArray(), id);
            return id;
        }

        public ushort Publish(string topic, byte[] message)
        {
            return Publish(topic, message, MqttMsgBase.QOS_LEVEL_AT_MOST_ONCE, false);
        }

        /// <summary>QoS 0 is sent once; QoS 1 waits for the broker's PUBACK.</summary>
        public ushort Publish(string topic, byte[] message, byte qosLevel, bool retain)
        {
            ushort id = qosLevel > 0 ? NewId() : (ushort)0;
            var body = new MemoryStream();
            WriteString(body, topic);
            if (qosLevel > 0) WriteId(body, id);
            body.Write(message, 0, message.Length);
            byte type = (byte)(0x30 | (qosLevel > 0 ? 0x02 : 0) | (retain ? 1 : 0));
            if (qosLevel > 0) SendAndWait(type, body.ToArray(), id);
            else Send(type, body.ToArray());
            return id;
        }

        private ushort NewId()
        {
            int id = Interlocked.Increment(ref nextId) & 0xFFFF;
            return (ushort)(id == 0 ? Interlocked.Increment(ref nextId) & 0xFFFF : id);
        }

        private void SendAndWait(byte type, byte[] body, ushort id)
        {
            var ack = new ManualResetEvent(false);
            lock (pendingAcks) pendingAcks[id] = ack;
            Send(type, body);
            bool acked = ack.WaitOne(AckTimeout);
            lock (pendingAcks) pendingAcks.Remove(id);
            if (!acked) throw new IOException("no acknowledgement from the broker");
        }

        private void Send(byte type, byte[] body)
        {
            var packet = new MemoryStream();
            packet.WriteByte(type);
            int len = body.Length;
            do
            {
                byte b = (byte)(len % 128);
                len /= 128;
                if (len > 0) b |= 0x80;
                packet.WriteByte(b);
            } while (len > 0);
            packet.Write(body, 0, body.Length);
            lock (writeLock)
            {
                if (stream == null) throw new IOException("not connected");
                stream.Write(packet.ToArray(), 0, (int)packet.Length);
            }
        }

        private void ReadLoop()
        {
            try
            {
                while (true)
                {
                    int type = stream.ReadByte();
                    if (type < 0) break;
                    int len = 0, mul = 1, b;
                    do
                    {
                        b = stream.ReadByte();
                        if (b < 0) throw new EndOfStreamException();
                        len += (b & 0x7F) * mul;
                        mul *= 128;
                    } while ((b & 0x80) != 0);
                    byte[] body = ReadExactly(len);
                    Dispatch((byte)type, body);
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            IsConnected = false;
            received.CompleteAdding();
        }

        private void DispatchLoop()
        {
            foreach (var e in received.GetConsumingEnumerable())
            {
                MqttMsgPublishReceived?.Invoke(this, e);
            }
        }

        private void Dispatch(byte type, byte[] body)
        {
            switch (type >> 4)
            {
                case 2: // CONNACK
                    connAckCode = body[1];
                    connAck.Set();
                    break;
                case 3: // PUBLISH
                    int qos = (type >> 1) & 3;
                    int topicLen = (body[0] << 8) | body[1];
                    string topic = Encoding.UTF8.GetString(body, 2, topicLen);
                    int pos = 2 + topicLen;
                    if (qos > 0)
                    {
                        var id = new byte[] { body[pos], body[pos + 1] };
                        pos += 2;
                        Send((byte)(qos == 1 ? 0x40 : 0x50), id);
                    }
                    var message = new byte[body.Length - pos];
                    Array.Copy(body, pos, message, 0, message.Length);
                    received.Add(new MqttMsgPublishEventArgs(topic, message));
                    break;
                case 4: // PUBACK
                case 9: // SUBACK
                case 11: // UNSUBACK
                    ushort ackId = (ushort)((body[0] << 8) | body[1]);
                    lock (pendingAcks)
                        if (pendingAcks.TryGetValue(ackId, out var ack)) ack.Set();
                    break;
            }
        }

        private byte[] ReadExactly(int len)
        {
            var data = new byte[len];
            int read = 0;
            while (read < len)
            {
                int n = stream.Read(data, read, len - read);
                if (n <= 0) throw new EndOfStreamException();
                read += n;
            }
            return data;
        }

        private void Close()
        {
            IsConnected = false;
            lock (writeLock)
            {
                stream?.Close();
                tcp?.Close();
                stream = null;
            }
        }

        private static void WriteString(Stream s, string value)
        {
            byte[] data = Encoding.UTF8.GetBytes(value);
            s.WriteByte((byte)(data.Length >> 8));
            s.WriteByte((byte)data.Length);
            s.Write(data, 0, data.Length);
        }

        private static void WriteId(Stream s, ushort id)
        {
            s.WriteByte((byte)(id >> 8));
            s.WriteByte((byte)id);
        }
    }
}
