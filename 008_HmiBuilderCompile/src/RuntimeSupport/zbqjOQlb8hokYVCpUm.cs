/*
 * Declares an initialized flag, an empty Initialize method, an instance constructor and a static
 * constructor. None of these members contains statements, so calling Initialize does nothing.
 */
using System.IO.Compression;
using System.Runtime.CompilerServices;


namespace RuntimeSupport
{
	internal partial class ProtectionStub
	{
		private static bool initialized;
	}
}

namespace RuntimeSupport
{
	internal partial class ProtectionStub
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
		}
	}
}

namespace RuntimeSupport
{
	internal partial class ProtectionStub
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProtectionStub()
		{
		}
	}
}

namespace RuntimeSupport
{
	internal partial class ProtectionStub
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		static ProtectionStub()
		{
		}
	}
}
