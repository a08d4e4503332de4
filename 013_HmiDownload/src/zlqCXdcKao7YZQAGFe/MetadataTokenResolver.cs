/*
 * Converts metadata tokens into runtime type and field handles, resolving them against the first
 * module of the assembly that declares this class.
 */
#pragma warning disable
using System;
using System.Runtime.CompilerServices;

namespace zlqCXdcKao7YZQAGFe
{
	internal class MetadataTokenResolver
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle GetTypeHandle(int token)
		{
			// The token must name a type in CurrentModule.
			return CurrentModule.GetRuntimeTypeHandleFromMetadataToken(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeFieldHandle GetFieldHandle(int token)
		{
			return CurrentModule.GetRuntimeFieldHandleFromMetadataToken(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MetadataTokenResolver()
		{
		}

		/// <summary>
		/// Set once, when the class is first used, and shared by both resolve methods.
		/// </summary>
		internal static ModuleHandle CurrentModule = typeof(MetadataTokenResolver).Assembly.GetModules()[0].ModuleHandle;
	}
}
