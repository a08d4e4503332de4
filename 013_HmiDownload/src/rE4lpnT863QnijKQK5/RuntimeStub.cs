/*
 * Class whose Initialize method and both constructors have empty bodies, so a call to Initialize
 * only makes the runtime load the type; NoInlining keeps each call real.
 */
#pragma warning disable
using System.Runtime.CompilerServices;

namespace rE4lpnT863QnijKQK5
{
	internal class RuntimeStub
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RuntimeStub()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static RuntimeStub()
		{
		}
	}
}
