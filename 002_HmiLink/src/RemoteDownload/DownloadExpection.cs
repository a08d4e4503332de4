/*
 * Carries no message or data; thrown for null frames, mismatched function codes and failed
 * downloads.
 */
using System;
using System.Runtime.CompilerServices;

namespace Hmi.Link.RemoteDownload
{
	public class DownloadExpection : Exception
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DownloadExpection()
		{
		}
	}
}
