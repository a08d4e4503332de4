/*
 * A class with a public constructor and static loader, both kept out of JIT inlining.
 */
using System.Runtime.CompilerServices;

namespace Hmi.Config
{
    public class ControlConfig
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ControlConfig()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadControlConfigs()
        {
        }
    }
}
