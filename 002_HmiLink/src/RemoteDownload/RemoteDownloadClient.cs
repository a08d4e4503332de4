/*
 * Drives the download protocol over one TCP connection: CreatNewLocal wires a
 * RemoteDownloadTransport to the client and subscribes the reply handler. Single requests such as
 * password, version, model and init build an MBAP with Creatmbap, frame a payload, then go through
 * DownloadRequest, which writes, reads and validates one reply on the calling thread. InitLower
 * works out the package interval that DownloadFile then takes; DownloadFile hands the transport a
 * package-building callback and blocks while it sends. The reply handler reads the stream and
 * progress fields that DownloadFile stores, so they hold valid values only during that call.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Runtime.InteropServices;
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
	public class RemoteDownloadClient : HmiLinkClient
	{
		/// <summary>
		/// Set only by CreatNewLocal, which makes every client it creates Local.
		/// </summary>
		private ClientTypeEnum _clientType;
		/// <summary>
		/// The file being downloaded and where its progress goes, for the reply handler.
		/// </summary>
		private FileStream downloadStream;
		/// <summary>
		/// Null is allowed; the handler reports progress only when a reporter was given.
		/// </summary>
		private IProgress<int> downloadProgress;

		public override ClientTypeEnum ClientType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _clientType;
			}
		}

		/// <summary>
		/// One synchronous round trip: write, read one frame, then validate it against the request;
		/// a slave exception reply or a mismatched function code throws instead of returning.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ILinkMessage DownloadRequest<T1>(T1 message) where T1 : ILinkMessage, new()
		{
			DownloadTransport.Write(message);
			ILinkMessage response = DownloadTransport.ReadResponse<ILinkMessage>();
			DownloadTransport.ValidateResponse(message, response);
			return response;
		}

		/// <summary>
		/// 异步发送请求，接收响应信息
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Task<ILinkMessage> DownloadRequestAsync<T1>(T1 message) where T1 : HmiLinkMessage
		{
			// Same round trip on a pool thread; failures surface as the faulted task's exception.
			return Task.Factory.StartNew(() =>
			{
				DownloadTransport.Write(message);
				ILinkMessage response = DownloadTransport.ReadResponse<ILinkMessage>();
				DownloadTransport.ValidateResponse(message, response);
				return response;
			});
		}

		private RemoteDownloadTransport DownloadTransport
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The cast holds for clients from CreatNewLocal, which always register a
				// RemoteDownloadTransport.
				return (RemoteDownloadTransport)Transport;
			}
		}

		/// <summary>
		/// 通过一个tcp客户端创建一个远程下载客户端
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static RemoteDownloadClient CreatNewLocal(TcpClient tcpClient)
		{
			RemoteDownloadClient client = new RemoteDownloadClient { _clientType = ClientTypeEnum.Local };
			// The factory is registered before the transport, and the reply handler is subscribed
			// before registration, so replies from the first package on reach it.
			client.RegisterMessageFactory(new DefultMessageFactory());
			RemoteDownloadTransport transport = new RemoteDownloadTransport(new TcpClientAdapter(tcpClient));
			transport.RecieveDownloadResponse += client.DownloadTransport_RecieveDownloadResponse;
			client.RegisterTransport(transport);
			return client;
		}

		/// <summary>
		/// 请求到服务端验证密码是否正确
		/// </summary>
		/// <param name="password">密码</param>
		/// <returns>true验证通过false验证失败</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PasswordVerificationResponse VerifyPassword(string password)
		{
			// The panel compares the MD5 of the password, as 32 hex digits.
			string md5 = password.ToMd5String();
			// The ASCII hex digest is the payload, and its byte count sets the MBAP length, e.g.
			// 32 bytes gives a ByteLength of 33.
			byte[] payload = System.Text.Encoding.ASCII.GetBytes(md5);
			HmiLinkMBAP mbap = Creatmbap(payload.Length);
			PasswordVerificationRequest request = PasswordVerificationRequest.Creat(mbap, md5);
			request.FunctionCode = DownloadFunctionCodes.PasswordVerificationCode;
			// The request is re-framed here under the password code with the ASCII payload,
			// replacing whatever frame Creat built.
			request.Initialize(mbap.ToFrame(request.FunctionCode, payload));
			return (PasswordVerificationResponse)DownloadRequest(request);
		}

		/// <summary>
		/// 请求到服务端获取对应组程序版本
		/// </summary>
		/// <param name="Name">组程序名称</param>
		/// <returns>版本信息</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public GetVersionResponse GetVersion(string Name)
		{
			// The name is sent as ASCII; characters outside ASCII cannot be carried as they are.
			byte[] payload = System.Text.Encoding.ASCII.GetBytes(Name);
			HmiLinkMBAP mbap = Creatmbap(payload.Length);
			GetVersionReq request = GetVersionReq.Creat(mbap, Name);
			request.FunctionCode = DownloadFunctionCodes.GetVersionCode;
			request.Initialize(mbap.ToFrame(request.FunctionCode, payload));
			return (GetVersionResponse)DownloadRequest(request);
		}

		/// <summary>
		/// 请求到服务端获取当前HmiModle
		/// </summary>
		/// <returns>满足hmi configer的程序压缩文件</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public GetHmiModelResponse GetHmiModel()
		{
			return (GetHmiModelResponse)DownloadRequest(GetHmiModelReq.Creat(Creatmbap(0)));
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
			// The interval is at most 1000, so the ushort cast below keeps its value.
			interval = CaculatePackageInterval(filesize);
			DownloadInitReqStruct request = new DownloadInitReqStruct
			{
				FileMd5 = fileMd5.ToCharArray(0, 16),
				TotalSize = filesize,
				PackResponseInterval = (ushort)interval
			};
			// The MBAP length comes from the struct's marshalled size, which is the size
			// StuctToByte serializes.
			return (DownloadInitResponse)DownloadRequest(DownloadInitRequest.Creat(Creatmbap(Marshal.SizeOf(request)), request));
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
			// Stored for DownloadTransport_RecieveDownloadResponse, which runs inside
			// StartSendDownloadPackage below and reads these fields.
			downloadStream = fileStream;
			downloadProgress = UpdateScheduleAction;
			DownloadTransport.DownloadInit(position =>
			{
				// The first package starts at the break point; later ones where the last reply left off.
				long start = position == 0 ? startindex : position;
				// Each package carries at most DownLoadSinglePackageSize bytes; the last one
				// carries only what remains after start.
				int size = (int)Math.Min(LinkConstValue.DownLoadSinglePackageSize, fileStream.Length - start);
				// StartPosition is sent as uint, so positions are treated as fitting in 32 bits.
				DownloadPackageStruct packageStruct = new DownloadPackageStruct { StartPosition = (uint)start, Data = new byte[size] };
				fileStream.Seek(start, SeekOrigin.Begin);
				fileStream.Read(packageStruct.Data, 0, size);
				DownloadPackage package = DownloadPackage.Creat(Creatmbap(4 + size), packageStruct);
				package.IsFinalPackage = start + size >= fileStream.Length;
				return package;
			}, interval);
			// Blocks until a reply refuses the package or the final package is answered; read
			// timeouts and validation failures propagate from here.
			DownloadTransport.StartSendDownloadPackage();
			// -1 means a reply refused a package; 1 means the final package was accepted.
			if (DownloadTransport.DownloadState < 0)
			{
				throw new DownloadExpection();
			}
		}

		/// <summary>
		/// 收到上位机响应事件处理函数
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DownloadTransport_RecieveDownloadResponse(object sender, RecieveDownloadResponseEventArgs e)
		{
			// IsSuccess equal to 1 lets the loop go on; any other value stops it, and DownloadFile
			// then throws.
			DownloadResponseStruct result = e.DownloadResponse.Package;
			e.ContinueDownload = result.IsSuccess == 1;
			// A reply is sent once the package is kept, so the next package starts where this one ended.
			e.FlashBackPosition = downloadStream.Position;
			// Percent of the file read so far; e.g. position 512 of 2048 reports 25. Math.Max
			// keeps a zero-length file from dividing by zero.
			downloadProgress?.Report((int)(downloadStream.Position * 100 / Math.Max(1, downloadStream.Length)));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public HmiLinkMBAP Creatmbap(int datalength)
		{
			// ByteLength is the payload length plus one; a 4 + 100 byte package gets 105.
			return new HmiLinkMBAP
			{
				ProtocolVersion = LinkConstValue.Version,
				ProtoMark = LinkConstValue.ProtoMark,
				CommandNumber = LinkConstValue.DownloadCommandNumber,
				ByteLength = (uint)(datalength + 1)
			};
		}

		/// <summary>
		/// E.g. a file of 100 whole packages gives 120 ms, a size of 0 gives 20 ms, and 5000
		/// packages reach the 1000 ms cap.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ushort CaculatePackageInterval(uint totalsize)
		{
			// 20 ms, and 1 ms more for each whole package of the file, at most one second.
			return (ushort)Math.Min(1000u, 20u + totalsize / LinkConstValue.DownLoadSinglePackageSize);
		}
	}
}
