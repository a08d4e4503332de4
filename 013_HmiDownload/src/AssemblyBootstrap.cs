/*
 * Runs two static initialization calls on a nested class, in fixed order, before AssemblyBootstrap
 * is first used.
 */
#pragma warning disable
using System.Runtime.CompilerServices;

internal class AssemblyBootstrap
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	static AssemblyBootstrap()
	{
		dg3ypDAonQcOidMs0w.WP6RZJql8gZrNhVA9v.prXoP4RuYp();
		dg3ypDAonQcOidMs0w.WP6RZJql8gZrNhVA9v.iXLoKRSpAw();
	}
}
