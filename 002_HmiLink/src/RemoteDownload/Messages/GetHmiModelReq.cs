/*
 * Request for the panel's current model: a frame under GetModelCode with an empty payload, sent by
 * GetHmiModel.
 */
using System.Runtime.CompilerServices;
using Hmi.Link.Units;
using Hmi.Link.Units.Extensions;

namespace Hmi.Link.RemoteDownload.Messages
{
	/// <summary>
	/// 获取HmiModel的请求
	/// </summary>
	public class GetHmiModelReq : HmiLinkMessage
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static GetHmiModelReq Creat(HmiLinkMBAP mbap)
		{
			GetHmiModelReq message = new GetHmiModelReq { mbap = mbap, FunctionCode = DownloadFunctionCodes.GetModelCode };
			// The empty payload matches Creatmbap(0), whose length field becomes 1.
			message.Initialize(mbap.ToFrame(message.FunctionCode, new byte[0]));
			return message;
		}
	}
}
