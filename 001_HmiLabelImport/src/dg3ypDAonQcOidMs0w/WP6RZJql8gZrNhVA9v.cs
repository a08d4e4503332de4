/*
 * Adds to the partial class WP6RZJql8gZrNhVA9v a sequential-layout ResourceEntry holding a loaded
 * flag and bytes, and a nested part whose CloseReader closes KPVkbuTpLj.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace dg3ypDAonQcOidMs0w
{
    internal partial class WP6RZJql8gZrNhVA9v
    {
        [StructLayout(LayoutKind.Sequential)]
        internal struct ResourceEntry
        {
            internal bool IsLoaded;
            internal byte[] Data;
        }

        internal partial class VtNVUKGulysZw81C3E
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void CloseReader()
            {
                KPVkbuTpLj.Close();
            }

            /// <summary>
            /// Calls prXoP4RuYp before VtNVUKGulysZw81C3E is first used.
            /// </summary>
            static VtNVUKGulysZw81C3E()
            {
                WP6RZJql8gZrNhVA9v.prXoP4RuYp();
            }
        }
    }
}
