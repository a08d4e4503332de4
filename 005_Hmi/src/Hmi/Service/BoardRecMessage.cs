/*
 * Carries one received UDP datagram: its raw bytes and the sender's endpoint as address:port text.
 */
using System;

namespace Hmi.Service
{
    public class BoardRecMessage : EventArgs
    {
        public byte[] Value { get; set; }
        public string RemoteEndPoint { get; set; }
        public BoardRecMessage(byte[] value, string point )
        {
            Value = value;
            RemoteEndPoint = point;
        }
    }
}
