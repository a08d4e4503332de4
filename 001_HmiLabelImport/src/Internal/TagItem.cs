/*
 * Resolves metadata tokens to runtime type and field handles through the handle of one module of
 * the assembly holding MetadataTokenResolver. It also declares a global RuntimeBootstrap class
 * whose static constructor calls two WP6RZJql8gZrNhVA9v methods.
 */
using System;
using System.Runtime.CompilerServices;

namespace Hmi.LabelImport.Internal
{
    internal class MetadataTokenResolver
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            return moduleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeFieldHandle ResolveFieldHandle(int token)
        {
            return moduleHandle.GetRuntimeFieldHandleFromMetadataToken(token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MetadataTokenResolver()
        {
        }

        /// <summary>
        /// GetModules()[0] picks the first module, so tokens passed to both resolvers must be valid
        /// in that module's metadata.
        /// </summary>
        internal static System.ModuleHandle moduleHandle = typeof(MetadataTokenResolver).Assembly.GetModules()[0].ModuleHandle;
    }
}

internal class RuntimeBootstrap
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    static RuntimeBootstrap()
    {
        // Runs when RuntimeBootstrap is first touched; prXoP4RuYp always runs before iXLoKRSpAw.
        dg3ypDAonQcOidMs0w.WP6RZJql8gZrNhVA9v.prXoP4RuYp();
        dg3ypDAonQcOidMs0w.WP6RZJql8gZrNhVA9v.iXLoKRSpAw();
    }
}
