/*
 * When ModuleInitializer's static constructor runs, it makes two static calls on
 * WP6RZJql8gZrNhVA9v. The file also declares a nested class with a CloseReader method and a byte
 * data block struct.
 */
using System.IO.Compression;
using System.Runtime.CompilerServices;
using dg3ypDAonQcOidMs0w;


internal class ModuleInitializer
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	static ModuleInitializer()
	{
		// prXoP4RuYp is called before iXLoKRSpAw. The nested class's static constructor also calls
		// prXoP4RuYp.
		WP6RZJql8gZrNhVA9v.prXoP4RuYp();
		WP6RZJql8gZrNhVA9v.iXLoKRSpAw();
	}
}


namespace dg3ypDAonQcOidMs0w
{
	internal partial class WP6RZJql8gZrNhVA9v
	{
		internal partial class VtNVUKGulysZw81C3E
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void CloseReader()
			{
				KPVkbuTpLj.Close();
			}

			static VtNVUKGulysZw81C3E()
			{
				WP6RZJql8gZrNhVA9v.prXoP4RuYp();
			}
		}

		/// <summary>
		/// A default instance has HasData false and Bytes null.
		/// </summary>
		internal struct DataBlock
		{
			internal bool HasData;

			internal byte[] Bytes;
		}
	}
}
