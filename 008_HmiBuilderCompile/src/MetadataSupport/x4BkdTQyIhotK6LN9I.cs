/*
 * Turns metadata tokens into runtime type handles and field handles for the first module of the
 * assembly that holds this class. Both resolvers read one shared static module handle, which is
 * set when the class is first used.
 */
using System;
using System.IO.Compression;
using System.Runtime.CompilerServices;

namespace MetadataSupport
{
	internal partial class MetadataTokenResolver
	{
		/// <summary>
		/// GetModules()[0] is the first module of the declaring assembly. Every token passed to the
		/// resolvers below is looked up only in this module.
		/// </summary>
		internal static ModuleHandle module = typeof(MetadataTokenResolver).Assembly.GetModules()[0].ModuleHandle;
	}
}

namespace MetadataSupport
{
	internal partial class MetadataTokenResolver
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			return module.GetRuntimeTypeHandleFromMetadataToken(token);
		}
	}
}

namespace MetadataSupport
{
	internal partial class MetadataTokenResolver
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeFieldHandle ResolveFieldHandle(int token)
		{
			return module.GetRuntimeFieldHandleFromMetadataToken(token);
		}
	}
}

namespace MetadataSupport
{
	internal partial class MetadataTokenResolver
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MetadataTokenResolver()
		{
		}
	}
}
