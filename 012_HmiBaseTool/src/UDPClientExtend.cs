/*
 * Adds an awaitable receive to UdpClient, built from the socket's BeginReceiveFrom/EndReceiveFrom
 * pair and accepting datagrams from any sender.
 */
using System.Threading.Tasks;

namespace Hmi.BaseTool
{
    using System;
    using System.Net;
    using System.Net.Sockets;

    public static class UDPClientExtend
    {
        public static Task<UdpReceiveResult> ReceiveAsyncThread(this UdpClient udpClient, int maxSize = 1024)
        {
            // Each call allocates its own buffer of maxSize bytes and its own endpoint, so
            // overlapping calls share no state.
            byte[] buf = new byte[maxSize];
            // From any sender: under Mono a socket that has broadcast counts as connected, and its
            // RemoteEndPoint then throws.
            EndPoint remoteEPRec = new IPEndPoint(IPAddress.Any, 0);
            return Task<UdpReceiveResult>.Factory.FromAsync(
                (callback, state) => udpClient.Client.BeginReceiveFrom(buf, 0, maxSize, SocketFlags.None, ref remoteEPRec, callback, state),
                ar =>
                {
                    int received = udpClient.Client.EndReceiveFrom(ar, ref remoteEPRec);
                    // Shrinks the buffer to the datagram size, e.g. a 60-byte datagram in a
                    // 1024-byte buffer yields a 60-byte Buffer; by now remoteEPRec holds the
                    // sender's address.
                    Array.Resize(ref buf, received);
                    return new UdpReceiveResult(buf, (IPEndPoint)remoteEPRec);
                },
                null);
        }
    }
}
