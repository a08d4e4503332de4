/*
 * Reply to the download-init request, decoded by the transport from a received frame and read back
 * as a DownloadInitResponseStruct. Creat builds the same kind of message from a struct, framed
 * under the same function code the request uses.
 */
using System.Runtime.CompilerServices;
using DotNet.Utilities.Extensions;
using Hmi.Link.Units;
using Hmi.Link.Units.Extensions;

namespace Hmi.Link.RemoteDownload.Messages
{
	/// <summary>
	/// 下位机发送开启请求包的响应
	/// </summary>
	public class DownloadInitResponse : HmiLinkMessage
	{
		/// <summary>
		/// 响应参数
		/// </summary>
		public DownloadInitResponseStruct Response
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Helper.ByteToStruct<DownloadInitResponseStruct>(this.Payload());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DownloadInitResponse Creat(HmiLinkMBAP mbap, DownloadInitResponseStruct downloadInitReqStruct)
		{
			// Sharing DownloadInitCode with the request is what lets response validation, which
			// compares function codes, accept this reply.
			DownloadInitResponse message = new DownloadInitResponse { mbap = mbap, FunctionCode = DownloadFunctionCodes.DownloadInitCode };
			message.Initialize(mbap.ToFrame(message.FunctionCode, Helper.StuctToByte(downloadInitReqStruct)));
			return message;
		}
	}
}
