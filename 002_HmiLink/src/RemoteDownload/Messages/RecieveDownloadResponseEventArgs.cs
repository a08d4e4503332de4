using System;
using System.Runtime.CompilerServices;

namespace Hmi.Link.RemoteDownload.Messages
{
	/// <summary>
	/// Passed to RecieveDownloadResponse subscribers, who fill ContinueDownload and
	/// FlashBackPosition for the send loop to read. Left unset, they stay false and 0, and the loop
	/// stops.
	/// </summary>
	public class RecieveDownloadResponseEventArgs : EventArgs
	{
		/// <summary>
		/// 响应内容
		/// </summary>
		public DownloadResponse DownloadResponse;

		/// <summary>
		/// 是否允许继续发
		/// </summary>
		public bool ContinueDownload;

		/// <summary>
		/// 需要重新发的包位置
		/// </summary>
		public long FlashBackPosition;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RecieveDownloadResponseEventArgs()
		{
		}
	}
}
