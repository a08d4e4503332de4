/*
 * Sends download-protocol frames and turns received frames into typed messages. Requests go out
 * through Write; replies come in through a locked ReadFrame, and DeserializeResponseMessage picks
 * the message type from the function code after the MBAP header. For a file, DownloadInit stores a
 * package-building callback and intervals, then StartSendDownloadPackage runs a send-and-reply
 * loop that asks RecieveDownloadResponse subscribers whether and where to go on, and records the
 * outcome in DownloadState.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Hmi.Link.Interface;
using Hmi.Link.RemoteDownload.Messages;
using Hmi.Link.Transports;
using Hmi.Link.Units;
using Hmi.Link.Units.Exceptions;
using Hmi.Link.Units.Extensions;

namespace Hmi.Link.RemoteDownload
{
	internal class RemoteDownloadTransport : AbstractLinkTransport
	{
		/// <summary>
		/// Serializes frame reads, so two callers never split one frame between them.
		/// </summary>
		private object readLockobj;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private EventHandler<RecieveDownloadResponseEventArgs> recieveDownloadResponse;

		/// <summary>
		/// Given the position to send from, 0 for the first call, returns the next package to
		/// write.
		/// </summary>
		public Func<long, DownloadPackage> GetDownloadPackageFunc;

		/// <summary>
		/// 0 after DownloadInit, 1 after the final package is accepted, -1 after a reply refuses a
		/// package.
		/// </summary>
		public int DownloadState;

		public int ResponseInterval;

		public int SendPackageTimeInterval;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RemoteDownloadTransport(IStreamResource streamResource) : base(streamResource)
		{
			readLockobj = new object();
		}

		/// <summary>
		/// 验证响应消息是否正确
		/// </summary>
		/// <param name="request">请求消息</param>
		/// <param name="response">响应消息</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void OnValidateResponse(ILinkMessage request, ILinkMessage response)
		{
			// Exception replies are checked first, so a refused request surfaces as SlaveException
			// instead of a function-code mismatch.
			if (response.IsExpection)
			{
				throw new SlaveException((SlaveExceptionResponse)response);
			}
			if (response.FunctionCode != request.FunctionCode)
			{
				throw new DownloadExpection();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private byte[] Read(IStreamResource streamResource)
		{
			lock (readLockobj)
			{
				byte[] frame = streamResource.ReadFrame();
				// A null frame means nothing usable was read, so the read fails rather than
				// returning an empty message.
				if (frame == null)
				{
					throw new DownloadExpection();
				}
				return frame;
			}
		}

		/// <summary>
		/// 读取响应消息
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override ILinkMessage ReadResponse<T>()
		{
			// The type argument is not used; the returned type depends only on the frame's
			// function code.
			return DeserializeResponseMessage(Read(StreamResource));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private ILinkMessage ReadResponseCanTimeOut()
		{
			// The stream's read timeout bounds the wait; a timeout throws IOException.
			return ReadResponse<ILinkMessage>();
		}

		/// <summary>
		/// 向流资源中写入请求消息
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void Write(ILinkMessage message)
		{
			byte[] data = message.GetData();
			StreamResource.Write(data, 0, data.Length);
		}

		/// <summary>
		/// 将接收到的响应消息反序列化PDU
		/// </summary>
		/// <param name="messageframe">去除MBAP报文头之后的报文</param>
		/// <returns>PDU</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ILinkMessage DeserializeResponseMessage(byte[] messageframe)
		{
			HmiLinkMBAP mbap = HmiLinkMBAP.CreatNewByFrame(messageframe);
			// The function code is the first byte after the MBAP header, at offset MbapLength.
			byte functionCode = messageframe[LinkConstValue.MbapLength];
			HmiLinkMessage message;
			// Exception replies bypass the payload switch and are returned with the raw frame.
			if (IsExceptionFunctionCode(functionCode))
			{
				SlaveExceptionResponse exceptionResponse = new SlaveExceptionResponse { FunctionCode = functionCode };
				exceptionResponse.Initialize(messageframe);
				return exceptionResponse;
			}
			// The frame is parsed once untyped only to reach its payload for the typed factories
			// below.
			HmiLinkMessage frameOnly = new HmiLinkMessage();
			frameOnly.Initialize(messageframe);
			byte[] payload = frameOnly.Payload();
			switch (functionCode)
			{
				case DownloadFunctionCodes.PasswordVerificationCode:
					message = PasswordVerificationResponse.Creat(mbap, payload[0]);
					break;
				case DownloadFunctionCodes.GetVersionCode:
					message = GetVersionResponse.Creat(mbap, System.Text.Encoding.ASCII.GetString(payload));
					break;
				case DownloadFunctionCodes.GetModelCode:
					message = GetHmiModelResponse.Creat(mbap, payload);
					break;
				case DownloadFunctionCodes.DownloadInitCode:
					// Init and package replies take no payload here; their properties decode it
					// from the frame that Initialize stores below.
					message = new DownloadInitResponse { mbap = mbap };
					break;
				case DownloadFunctionCodes.DownloadCode:
					message = new DownloadResponse { mbap = mbap };
					break;
				default:
					// Unknown function codes come back as the plain untyped message, leaving it to
					// validation to compare codes.
					message = frameOnly;
					break;
			}
			// Each branch ends here, so every returned message holds the received code and the
			// full frame.
			message.FunctionCode = functionCode;
			message.Initialize(messageframe);
			return message;
		}

		/// <summary>
		/// 检查响应报文的功能码是否表明是否为异常功能码
		/// </summary>
		/// <param name="functioncode">功能码</param>
		/// <returns>true表明功能码表示为异常响应报文</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool IsExceptionFunctionCode(byte functioncode)
		{
			// Codes above 128 count as exceptions: 131 is one, 128 is not.
			return functioncode > 128;
		}

		public event EventHandler<RecieveDownloadResponseEventArgs> RecieveDownloadResponse
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				// Custom accessors store subscribers in the private delegate that the send loop
				// invokes directly.
				recieveDownloadResponse += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				recieveDownloadResponse -= value;
			}
		}

		/// <summary>
		/// 下位机发送文件函数初始化
		/// </summary>
		/// <param name="func">文件提供者函数</param>
		/// <param name="interval">上位机请求包间隔 Ms</param>
		/// <param name="sendPackageInterval">发包间隔 Ms 默认 50</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DownloadInit(Func<long, DownloadPackage> func, int interval, int sendPackageInterval = 50)
		{
			GetDownloadPackageFunc = func;
			ResponseInterval = interval;
			SendPackageTimeInterval = sendPackageInterval;
			// Resets the outcome, so a state from an earlier download is not read as this one's
			// result.
			DownloadState = 0;
		}

		/// <summary>
		/// 开始发包 在InitDownload之后 此函数会一直发包 直到结束
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void StartSendDownloadPackage()
		{
			// Each package waits for its reply; the handler of RecieveDownloadResponse says whether to go
			// on and from which position.
			long position = 0;
			while (true)
			{
				// The callback reads the file and decides whether this package is final.
				DownloadPackage package = GetDownloadPackageFunc(position);
				Write(package);
				ILinkMessage response = ReadResponseCanTimeOut();
				// A reply with another function code, or an exception reply, throws and ends the
				// loop with DownloadState left at 0.
				ValidateResponse(package, response);
				// The cast assumes the reply parsed as a DownloadResponse, which DownloadCode
				// yields in DeserializeResponseMessage.
				RecieveDownloadResponseEventArgs args = new RecieveDownloadResponseEventArgs { DownloadResponse = (DownloadResponse)response };
				// Handlers run synchronously and fill the args the loop reads next; with no
				// subscriber ContinueDownload stays false, so the first package ends the download
				// at -1.
				recieveDownloadResponse?.Invoke(this, args);
				if (!args.ContinueDownload || package.IsFinalPackage)
				{
					// An accepted final package and a refusal both end the loop; only
					// ContinueDownload tells them apart.
					DownloadState = args.ContinueDownload ? 1 : -1;
					return;
				}
				// The handler's position becomes the next package start, so the sender can resume
				// from any point it names.
				position = args.FlashBackPosition;
				// SendPackageTimeInterval defaults to 50 ms between packages.
				Sleep(SendPackageTimeInterval);
			}
		}
	}
}
