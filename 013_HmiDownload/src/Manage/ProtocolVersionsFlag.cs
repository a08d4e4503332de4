namespace Hmi.Download.Manage
{
	public enum ProtocolVersionsFlag
	{
		LocalV1 = 1,
		/// <summary>
		/// LocalV2 is 2, and the members that follow run through to LRUnifyV2 at 5.
		/// </summary>
		LocalV2,
		RemoteV1,
		LRUnifyV1,
		LRUnifyV2
	}
}
