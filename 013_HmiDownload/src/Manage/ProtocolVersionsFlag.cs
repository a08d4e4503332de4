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
		LRUnifyV2,
		/// <summary>
		/// The unified protocols carry the encryption, so the encrypting flags name the same two.
		/// </summary>
		EncryptV1 = LRUnifyV1,
		EncryptV2 = LRUnifyV2
	}
}
