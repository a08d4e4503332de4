using System;
using System.Net.Sockets;

using Hmi.Link.Interface;


using Hmi.BaseTool.Extend;

using System.Net;

namespace Hmi.Link.Units
{ 
    /// <summary>
    /// Socket对象适配器
    /// </summary>
    public class SocketAdapter : IStreamResource, IDisposable
	{
		/// <summary>
		/// 构造函数，需要指定Socket对象
		/// </summary>
		/// <param name="socket">Socket对象</param>
		public SocketAdapter(Socket socket)
		{
			// Only checks that the socket is not null; the socket is not stored anywhere.
			ArgExceptionUtility.ThrowIfNull(socket, nameof(socket));
        }
      
        #region  成员方法

        /// <summary>
        /// 获取InfiniteTimeout值
        /// </summary>
        public int InfiniteTimeout
        {
            get
            {
                // -1 is the value the framework socket and stream APIs take to mean wait forever.
                return -1;
            }
        }

        /// <summary>
        /// 获取或设置ReadTimeout超时时间，当ReadTimeout为InfiniteTimeout时为无限等待，注意此属性为实时控制
        /// </summary>
        public int ReadTimeout
        {
            get;
            set;
        } = -1;

        /// <summary>
        /// 获取或设置WriteTimeout超时时间，当WriteTimeout为InfiniteTimeout时为无限等待，注意此属性为实时控制
        /// </summary>
        public int WriteTimeout
        {
            get;
            set;
        } = -1;

        /// <summary>
        /// 指示流资源是否有数据
        /// </summary>
        public bool DataAvalible
        {
            get
            {
                // Always false, so a loop that waits for data here never sees any.
                return false;
            }
        }

        /// <summary>
        /// 开始异步读取操作。
        /// </summary>
        /// <param name="buffer">数据流的存储区。</param>
        /// <param name="offset">读取操作在数据流中开始的位置。</param>
        /// <param name="size">最多要读取的字节数。</param>
        /// <param name="callback">异步调用完成时调用的AsyncCallback委托。</param>
        /// <returns>包含异步读取信息的对象。</returns>
        public IAsyncResult BeginRead(byte[] buffer, int offset, int size, AsyncCallback callback)
        {
            // Returns null, and the callback is never invoked.
            return null;
        }

        /// <summary>
        /// 关闭流连接
        /// </summary>
        public void Close()
        {
        }

        /// <summary>
        /// 丢弃输入缓冲区中的数据
        /// </summary>
        public void DiscardInBuffer()
        {
        }

        /// <summary>
        /// 释放此类的使用的非托管资源
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// 处理异步读取操作的结束
        /// </summary>
        /// <param name="asyncResult">异步读取操作返回的IAsyncResult</param>
        /// <returns>读取到的字节数</returns>
        public int EndRead(IAsyncResult asyncResult)
        {
            return 0;
        }

        /// <summary>
        /// 从与Stream连接的指定端口中读取帧
        /// </summary>
        /// <param name="buffer">为写入缓冲区使用而创建的字节类型数组</param>
        /// <param name="offset">为流中的从零开始的字节偏移量，buffer 从此处开始存储</param>
        /// <param name="count">要读取的最大字节数</param>
        /// <returns>实读取的字节数</returns>
        public int Read(byte[] buffer, int offset, int count)
        {
            // Returning 0 is what a stream read gives for a closed connection, so callers see this
            // as end of stream.
            return 0;
        }

        /// <summary>
        /// 尝试连接
        /// </summary>
        /// <param name="iPAddress">远程ip</param>
        /// <param name="port">远程端口</param>
        public void TryReconnect(IPAddress iPAddress, int port)
        {
        }

        /// <summary>
        /// 从由buffer 定义的数据初始化到向与Stream连接的指定端口写入count个字节的数据
        /// </summary>
        /// <param name="buffer">为写入缓冲区使用而创建的字节类型数组</param>
        /// <param name="offset">为流中的从零开始的字节偏移量，buffer 从此处开始存储</param>
        /// <param name="count">要写入的字节数</param>
        public void Write(byte[] buffer, int offset, int count)
        {
        }

        #endregion
    }
}
