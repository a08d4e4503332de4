// Stand-in for the VncSharp library (not served): a small view-only VNC (RFB 3.8) client control
// with the members the informatization window (RemoteDesktopDisplayer, VNCConfigPanel) calls.
// It handles the "None" and "VNC" security types and the raw encoding.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace VncSharp
{
    public delegate void ConnectCompleteHandler(object sender, ConnectEventArgs e);
    public delegate string AuthenticateDelegate();

    public class ConnectEventArgs : EventArgs
    {
        public ConnectEventArgs(int width, int height, string name) { DesktopWidth = width; DesktopHeight = height; DesktopName = name; }
        public int DesktopWidth { get; }
        public int DesktopHeight { get; }
        public string DesktopName { get; }
    }

    public class RemoteDesktop : Panel
    {
        TcpClient client;
        Stream stream;
        Bitmap desktop;
        Thread worker;

        public RemoteDesktop() { DoubleBuffered = true; BackColor = Color.Black; }

        public bool IsConnected { get; private set; }
        /// <summary>Asked for the password when the server wants VNC authentication.</summary>
        public AuthenticateDelegate GetPassword;
        public event ConnectCompleteHandler ConnectComplete;
        public event EventHandler ConnectionLost;

        /// <summary>Connects to host on port 5900 + display.</summary>
        public void Connect(string host, int display = 0)
        {
            client = new TcpClient(host, 5900 + display);
            stream = client.GetStream();
            var version = Read(12);
            if (!Encoding.ASCII.GetString(version).StartsWith("RFB ")) throw new IOException("not a VNC server");
            // Always answers as version 3.8, whatever version the server sent; VncSharp also
            // speaks older versions such as 3.3, where the security handshake that follows
            // differs.
            stream.Write(Encoding.ASCII.GetBytes("RFB 003.008\n"), 0, 12);
            int n = Read(1)[0];
            if (n == 0) throw new IOException(ReadString());
            var types = Read(n);
            if (Array.IndexOf(types, (byte)1) >= 0) stream.WriteByte(1);
            else if (Array.IndexOf(types, (byte)2) >= 0) { stream.WriteByte(2); Authenticate(); }
            else throw new IOException("no supported security type");
            if (ReadInt() != 0) throw new IOException(ReadString());
            stream.WriteByte(1); // shared
            int w = ReadShort(), h = ReadShort();
            Read(16); // server pixel format; ours is set below
            var name = ReadString();
            // 32 bpp, depth 24, little-endian, true colour, max 255, shifts 16/8/0
            stream.Write(new byte[] { 0, 0, 0, 0, 32, 24, 0, 1, 0, 255, 0, 255, 0, 255, 16, 8, 0, 0, 0, 0 }, 0, 20);
            stream.Write(new byte[] { 2, 0, 0, 1, 0, 0, 0, 0 }, 0, 8); // raw encoding only
            desktop = new Bitmap(w, h, PixelFormat.Format32bppRgb);
            IsConnected = true;
            ConnectComplete?.Invoke(this, new ConnectEventArgs(w, h, name));
            worker = new Thread(() => Receive(w, h)) { IsBackground = true };
            worker.Start();
        }

        public void Disconnect()
        {
            IsConnected = false;
            client?.Close();
        }

        void Authenticate()
        {
            var challenge = Read(16);
            var key = new byte[8];
            // With no GetPassword delegate set, the password is empty; VncSharp's control sets
            // GetPassword to its own password dialog by default.
            var pwd = Encoding.ASCII.GetBytes(GetPassword?.Invoke() ?? "");
            for (int i = 0; i < 8 && i < pwd.Length; i++)
            {
                byte b = pwd[i], r = 0; // VNC takes each key byte with its bits reversed
                for (int j = 0; j < 8; j++) if ((b & (1 << j)) != 0) r |= (byte)(0x80 >> j);
                key[i] = r;
            }
            using (var des = DES.Create())
            {
                des.Mode = CipherMode.ECB; des.Padding = PaddingMode.None;
                var resp = des.CreateEncryptor(key, new byte[8]).TransformFinalBlock(challenge, 0, 16);
                stream.Write(resp, 0, 16);
            }
        }

        void Receive(int w, int h)
        {
            try
            {
                Request(w, h, false);
                while (IsConnected)
                {
                    int type = Read(1)[0];
                    if (type == 0) { ReadUpdate(); Request(w, h, true); }
                    else if (type == 1) { Read(3); int n = ReadShort(); Read(6 * n); }
                    else if (type == 2) { }
                    else if (type == 3) { Read(3); ReadString(); }
                    else throw new IOException("unknown server message " + type);
                }
            }
            catch (Exception)
            {
                if (!IsConnected) return;
                IsConnected = false;
                BeginInvoke(new Action(() => ConnectionLost?.Invoke(this, EventArgs.Empty)));
            }
        }

        void Request(int w, int h, bool incremental)
        {
            stream.Write(new byte[] { 3, (byte)(incremental ? 1 : 0), 0, 0, 0, 0, (byte)(w >> 8), (byte)w, (byte)(h >> 8), (byte)h }, 0, 10);
        }

        void ReadUpdate()
        {
            Read(1);
            int rects = ReadShort();
            for (int r = 0; r < rects; r++)
            {
                int x = ReadShort(), y = ReadShort(), w = ReadShort(), h = ReadShort(), enc = ReadInt();
                if (enc != 0) throw new IOException("unsupported encoding " + enc);
                var pixels = Read(w * h * 4);
                lock (desktop)
                {
                    var data = desktop.LockBits(new Rectangle(x, y, w, h), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
                    for (int row = 0; row < h; row++)
                        System.Runtime.InteropServices.Marshal.Copy(pixels, row * w * 4, data.Scan0 + row * data.Stride, w * 4);
                    desktop.UnlockBits(data);
                }
            }
            BeginInvoke(new Action(Invalidate));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Draws the remote screen at full size from the top left corner, clipped to the panel;
            // VncSharp can also scale it to fit the control.
            if (desktop != null) lock (desktop) e.Graphics.DrawImageUnscaled(desktop, 0, 0);
        }

        byte[] Read(int n)
        {
            var buf = new byte[n];
            for (int got = 0; got < n;)
            {
                int k = stream.Read(buf, got, n - got);
                if (k <= 0) throw new IOException("connection closed");
                got += k;
            }
            return buf;
        }
        int ReadShort() { var b = Read(2); return (b[0] << 8) | b[1]; }
        int ReadInt() { var b = Read(4); return (b[0] << 24) | (b[1] << 16) | (b[2] << 8) | b[3]; }
        string ReadString() => Encoding.UTF8.GetString(Read(ReadInt()));
    }
}
