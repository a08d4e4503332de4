/*
 * Per-package reply to a DownloadPackage, decoded from the frame's payload as a
 * DownloadResponseStruct; the send loop hands it to the reply handler, which reads its IsSuccess
 * flag to decide whether the download goes on.
 */
using System.Runtime.CompilerServices;
using DotNet.Utilities.Extensions;
using Hmi.Link.Units;
using Hmi.Link.Units.Extensions;

namespace Hmi.Link.RemoteDownload.Messages
{
	public class DownloadResponse : HmiLinkMessage
	{
		/// <summary>
		/// 包响应
		/// </summary>
		public DownloadResponseStruct Package
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Helper.ByteToStruct<DownloadResponseStruct>(this.Payload());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DownloadResponse Creat(HmiLinkMBAP mbap, DownloadResponseStruct downloadResponseStruct)
		{
			// Uses DownloadCode, the code DownloadPackage is sent with, so validating a package
			// against its reply passes.
			DownloadResponse message = new DownloadResponse { mbap = mbap, FunctionCode = DownloadFunctionCodes.DownloadCode };
			message.Initialize(mbap.ToFrame(message.FunctionCode, Helper.StuctToByte(downloadResponseStruct)));
			return message;
		}
	}
}
