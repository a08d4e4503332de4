/*
 * Download-init request sent to the panel: Creat serializes a DownloadInitReqStruct as the payload
 * behind the given MBAP under the init function code, and DownloadInitReq decodes that payload
 * back into the struct on each read.
 */
using System.Runtime.CompilerServices;
using Hmi.Link.Units;
using Hmi.Link.Units.Extensions;

namespace Hmi.Link.RemoteDownload.Messages
{
	/// <summary>
	/// 下位机发送Init开启请求包
	/// </summary>
	public class DownloadInitRequest : HmiLinkMessage
	{
		/// <summary>
		/// 发送的下载文件信息
		/// </summary>
		public DownloadInitReqStruct DownloadInitReq
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Decodes the framed payload on every access, so the struct reflects whatever
				// frame Initialize last stored.
				return Helper.ByteToStruct<DownloadInitReqStruct>(this.Payload());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DownloadInitRequest Creat(HmiLinkMBAP mbap, DownloadInitReqStruct downloadInitReqStruct)
		{
			DownloadInitRequest message = new DownloadInitRequest { mbap = mbap, FunctionCode = DownloadFunctionCodes.DownloadInitCode };
			// The MBAP's length field must fit the struct's serialized size; InitLower builds it
			// from Marshal.SizeOf of the same struct.
			message.Initialize(mbap.ToFrame(message.FunctionCode, Helper.StuctToByte(downloadInitReqStruct)));
			return message;
		}
	}
}
