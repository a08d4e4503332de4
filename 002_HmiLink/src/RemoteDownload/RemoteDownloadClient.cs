using System;
using System.IO;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Threading.Tasks;
using DotNet.Utilities.Extensions;
using Hmi.Link.Interface;
using Hmi.Link.RemoteDownload.Messages;
using Hmi.Link.Transports;
using Hmi.Link.Units;
using Hmi.Link.Units.Extensions;

namespace Hmi.Link.RemoteDownload
{
	/// <summary>
	/// Client for remote program download. It works through RemoteDownloadTransport and its
	/// download events.
	/// </summary>
	public class RemoteDownloadClient : HmiLinkClient
	{
		private ClientTypeEnum _clientType;

		public override ClientTypeEnum ClientType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return default(ClientTypeEnum);
			}
		}

		/// <summary>
		/// T1 must have a public parameterless constructor. The reply comes back as the general
		/// ILinkMessage, so callers cast it to the expected response type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ILinkMessage DownloadRequest<T1>(T1 message) where T1 : ILinkMessage, new()
		{
			return null;
		}

		/// <summary>
		/// 异步发送请求，接收响应信息
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Task<ILinkMessage> DownloadRequestAsync<T1>(T1 message) where T1 : HmiLinkMessage
		{
			return default(Task<ILinkMessage>);
		}

		private RemoteDownloadTransport DownloadTransport
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
		}

		/// <summary>
		/// 通过一个tcp客户端创建一个远程下载客户端
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static RemoteDownloadClient CreatNewLocal(TcpClient tcpClient)
		{
			return default(RemoteDownloadClient);
		}

		/// <summary>
		/// 请求到服务端验证密码是否正确
		/// </summary>
		/// <param name="password">密码</param>
		/// <returns>true验证通过false验证失败</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PasswordVerificationResponse VerifyPassword(string password)
		{
			return default(PasswordVerificationResponse);
		}

		/// <summary>
		/// 请求到服务端获取对应组程序版本
		/// </summary>
		/// <param name="Name">组程序名称</param>
		/// <returns>版本信息</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public GetVersionResponse GetVersion(string Name)
		{
			return default(GetVersionResponse);
		}

		/// <summary>
		/// 请求到服务端获取当前HmiModle
		/// </summary>
		/// <returns>满足hmi configer的程序压缩文件</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public GetHmiModelResponse GetHmiModel()
		{
			return default(GetHmiModelResponse);
		}

		/// <summary>
		/// 下位机请求上位机继续发包
		/// </summary>
		/// <param name="fileMd5">文件的md5|| 原始包的md5 未经压缩</param>
		/// <param name="filesize">源文件的长度</param>
		/// <param name="interval">发包间隔 单位ms</param>
		/// <returns>回复响应包 可判断是否允许调用DownloadFile函数</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DownloadInitResponse InitLower(string fileMd5, uint filesize, out int interval)
		{
			interval = 0;
			return default(DownloadInitResponse);
		}

		/// <summary>
		/// 下载文件 文件通过检查 MD5
		/// </summary>
		/// <param name="fileStream">源文件流</param>
		/// <param name="startindex">源文件流 从哪一个位置下的流 注意 保证不会触发包长度</param>
		/// <param name="interval">发包间隔 Ms</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DownloadFile(FileStream fileStream, int startindex, int interval, IProgress<int> UpdateScheduleAction)
		{
		}

		/// <summary>
		/// 收到上位机响应事件处理函数
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DownloadTransport_RecieveDownloadResponse(object sender, RecieveDownloadResponseEventArgs e)
		{
		}

		/// <summary>
		/// Builds the frame header for a payload of datalength bytes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public HmiLinkMBAP Creatmbap(int datalength)
		{
			return default(HmiLinkMBAP);
		}

		/// <summary>
		/// Derives the packet spacing from the total file size. The result fits in a ushort.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ushort CaculatePackageInterval(uint totalsize)
		{
			return 0;
		}
	}
}
