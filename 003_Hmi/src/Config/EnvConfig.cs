/*
 * A public class whose only member is a constructor that the JIT won't inline.
 */
using System.Runtime.CompilerServices;

namespace Hmi.Config
{
    public class EnvConfig
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EnvConfig()
        {
        }
    }
}
