using System;
using System.IO.Ports;
using System.Net;

namespace Hmi.Link.Interface
{
    /// <summary>
    /// 串口和socket网络通讯的数据操作的接口
    /// </summary>
    public interface IStreamResource : IDisposable
    {
        /// <summary>
        /// The value that stands for no timeout.
        /// </summary>
        int InfiniteTimeout { get; }


        /// <summary>
        /// True when bytes can be read without waiting.
        /// </summary>
        bool DataAvalible { get; }

        int ReadTimeout { get; set; }

        int WriteTimeout { get; set; }

        /// <summary>
        /// Drops bytes already received, so stale data is not taken as the next reply.
        /// </summary>
        void DiscardInBuffer();

        /// <summary>
        /// 数据接收
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="offset"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        int Read(byte[] buffer, int offset, int count);

        /// <summary>
        /// 数据发送
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="offset"></param>
        /// <param name="count"></param>
        void Write(byte[] buffer, int offset, int count);

        void Close();

        /// <summary>
        /// Reconnects to the given endpoint, for socket links.
        /// </summary>
        void TryReconnect(IPAddress iPAddress, int port);

        /// <summary>
        /// Asynchronous read; each call must be finished with EndRead, which returns the number of
        /// bytes read.
        /// </summary>
        IAsyncResult BeginRead(byte[] buffer, int offset, int size, AsyncCallback callback);

        int EndRead(IAsyncResult asyncResult);
    }
}
