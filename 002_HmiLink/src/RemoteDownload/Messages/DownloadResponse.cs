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
				return default(DownloadResponseStruct);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DownloadResponse Creat(HmiLinkMBAP mbap, DownloadResponseStruct downloadResponseStruct)
		{
			return null;
		}
	}
}
