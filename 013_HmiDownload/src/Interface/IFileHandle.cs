/*
 * A handler acts on an object over a connection; version defaults to 2.
 */
namespace Hmi.Download.Interface
{
	public interface IFileHandle
	{
		bool DoHandler(IConnect conMode, object obj, int version = 2);
	}
}
