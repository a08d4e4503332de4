/*
 * An assembly-internal class whose only member is a non-inlined constructor.
 */
using System.Runtime.CompilerServices;

namespace Hmi.Config
{
    internal class SysConfig
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SysConfig()
        {
        }
    }
}
