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
				return isFinalPackage;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				isFinalPackage = value;
			}
		}

		/// <summary>
		/// A package is made from the header plus one chunk struct.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DownloadPackage Creat(HmiLinkMBAP mbap, DownloadPackageStruct downloadPackageStruct)
		{
			// The data array is variable in length, so the package is laid out by hand: the 4-byte start
			// position, then the data.
			byte[] payload = new byte[4 + downloadPackageStruct.Data.Length];
			System.BitConverter.GetBytes(downloadPackageStruct.StartPosition).CopyTo(payload, 0);
			downloadPackageStruct.Data.CopyTo(payload, 4);
			DownloadPackage message = new DownloadPackage { mbap = mbap, FunctionCode = DownloadFunctionCodes.DownloadCode };
			message.Initialize(mbap.ToFrame(message.FunctionCode, payload));
			return message;
		}
	}
}
