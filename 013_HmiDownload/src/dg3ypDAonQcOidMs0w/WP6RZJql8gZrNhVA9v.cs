/*
 * Nested parts of a partial class: an inner class whose static constructor calls prXoP4RuYp, with
 * CloseReader closing its KPVkbuTpLj field, and a flag-plus-bytes struct.
 */
#pragma warning disable
using System.Runtime.CompilerServices;

namespace dg3ypDAonQcOidMs0w
{
	internal partial class WP6RZJql8gZrNhVA9v
	{
		internal partial class VtNVUKGulysZw81C3E
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void CloseReader()
			{
				this.KPVkbuTpLj.Close();
			}

			static VtNVUKGulysZw81C3E()
			{
				WP6RZJql8gZrNhVA9v.prXoP4RuYp();
			}
		}

		internal struct BufferEntry
		{
			internal bool Flag;

			internal byte[] Data;
		}
	}
}
