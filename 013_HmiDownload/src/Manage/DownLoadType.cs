using System;

namespace Hmi.Download.Manage
{
	[Flags]
	public enum DownLoadType
	{
		/// <summary>
		/// Lan is 0, so HasFlag(DownLoadType.Lan) is true for every value.
		/// </summary>
		Lan = 0,
		Remote = 1,
		USB = 2,
		/// <summary>
		/// No way of downloading chosen.
		/// </summary>
		Null = 4
	}
}
