using System.Diagnostics;
using System.Runtime.CompilerServices;
using Hmi.Link.Units;
using Hmi.Link.Units.Extensions;

namespace Hmi.Link.RemoteDownload.Messages
{
	/// <summary>
	/// 上位机发送 得下载包
	/// </summary>
	public class DownloadPackage : HmiLinkMessage
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool isFinalPackage;

		/// <summary>
		/// 是否是最后一包
		/// </summary>
		public bool IsFinalPackage
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return true;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		/// <summary>
		/// A package is made from the header plus one chunk struct.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DownloadPackage Creat(HmiLinkMBAP mbap, DownloadPackageStruct downloadPackageStruct)
		{
			return null;
		}
	}
}
