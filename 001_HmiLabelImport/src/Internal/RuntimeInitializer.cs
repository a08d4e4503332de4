/*
 * Declares an internal class whose Initialize method, instance constructor and static constructor
 * all have empty bodies and are marked NoInlining, so each call stays a real call.
 */
namespace Hmi.LabelImport.Internal
{
    using System.Runtime.CompilerServices;

    internal class RuntimeInitializer
    {
        private static bool initialized;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RuntimeInitializer()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static RuntimeInitializer()
        {
        }
    }
}
