/*
 * Adapts a TcpClient to IStreamResource: reads and writes go through the client's NetworkStream,
 * and the timeouts map to its receive and send timeouts. The receive timeout set at construction
 * bounds every blocking read, so an unanswered request fails instead of waiting forever.
 * TryReconnect can swap in a new TcpClient, and every later call then uses it.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using Hmi.Link.Interface;

namespace Hmi.Link.Units
{
	/// <summary>
	/// 基于TCP连接的流资源功能使用类
	/// </summary>
	public class TcpClientAdapter : IStreamResource, IDisposable
	{
		/// <summary>
		/// Replaced by TryReconnect, so nothing should keep a reference to the old client.
		/// </summary>
		public TcpClient tcpClient;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TcpClientAdapter(TcpClient tcpClient, int readtimeout = 3000)
		{
			this.tcpClient = tcpClient;
			// 3000 ms by default; a blocking read that gets nothing in that time throws
			// IOException.
			tcpClient.ReceiveTimeout = readtimeout;
		}

		/// <summary>
		/// 检查是否有新的数据到达
		/// </summary>
		public bool DataAvalible
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Counts only bytes already received and buffered, so false does not mean the peer
				// has closed.
				return tcpClient.Available > 0;
			}
		}

		/// <summary>
		/// 获取超时无限制的设置
		/// </summary>
		public int InfiniteTimeout
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Timeout.Infinite is -1, the value that makes socket waits unbounded.
				return System.Threading.Timeout.Infinite;
			}
		}

		/// <summary>
		/// 获取或设置读取超时
		/// </summary>
		public int ReadTimeout
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tcpClient.ReceiveTimeout;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				tcpClient.ReceiveTimeout = value;
			}
		}

		/// <summary>
		/// 获取或设置写入超时
		/// </summary>
		public int WriteTimeout
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tcpClient.SendTimeout;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				tcpClient.SendTimeout = value;
			}
		}

		/// <summary>
		/// 检查写入连接是否正常
		/// </summary>
		public bool CanWrite
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return true;
			}
		}

		/// <summary>
		/// 检查读取连接是否正常
		/// </summary>
		public bool CanRead
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return true;
			}
		}

		/// <summary>
		/// 向流中写入数据
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Write(byte[] buffer, int offset, int size)
		{
			// Fetches the stream on each call; GetStream throws if the client is not connected.
			tcpClient.GetStream().Write(buffer, offset, size);
		}

		/// <summary>
		/// 从流资源中读取数据
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Read(byte[] buffer, int offset, int size)
		{
			// Returns fewer bytes than asked when less has arrived, and 0 once the peer closes.
			return tcpClient.GetStream().Read(buffer, offset, size);
		}

		/// <summary>
		/// 清空输入缓冲区
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DiscardInBuffer()
		{
			// Drains only what has arrived so far; bytes still in transit stay for the next read.
			byte[] buffer = new byte[tcpClient.Available];
			tcpClient.GetStream().Read(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// 关闭此连接
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Close()
		{
			tcpClient.Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose()
		{
			// Same effect as Close, so a using block closes the connection.
			tcpClient.Close();
		}

		/// <summary>
		/// 开始从流资源中进行异步读取操作。
		/// </summary>
		/// <param name="buffer">指定的字节数组存放读取数据。</param>
		/// <param name="offset">字节数组中从零开始的字节偏移量，从此处开始存储从当前缓冲区读取的数据。</param>
		/// <param name="size">最大的读取字节数组。</param>
		/// <param name="callback">异步读取的回叫函数。</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IAsyncResult BeginRead(byte[] buffer, int offset, int size, AsyncCallback callback)
		{
			// No state object is passed; the callback gets its context from the closure.
			return tcpClient.GetStream().BeginRead(buffer, offset, size, callback, null);
		}

		/// <summary>
		/// 读取异步读取的结果。
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int EndRead(IAsyncResult asyncResult)
		{
			return tcpClient.GetStream().EndRead(asyncResult);
		}

		/// <summary>
		/// 尝试重新连接&#160;基于ip和端口
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void TryReconnect(IPAddress iPAddress, int port)
		{
			// A connected client is kept as it is; otherwise a new one connects synchronously, and
			// a failed connect throws SocketException.
			if (!tcpClient.Connected)
			{
				tcpClient.Close();
				tcpClient = new TcpClient();
				tcpClient.Connect(iPAddress, port);
			}
		}
	}
}
