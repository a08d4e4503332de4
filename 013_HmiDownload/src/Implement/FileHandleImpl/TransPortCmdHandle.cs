using Hmi.Download.Interface;
using Hmi.Download.Unit;
using System.Runtime.CompilerServices;

namespace Hmi.Download.Implement.FileHandleImpl
{
	/// <summary>
	/// Command sender for the version 1 protocol; it overrides only DoHandler from the base.
	/// </summary>
	public class TransPortCmdHandle : TransPortBaseHandle
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
		public override bool DoHandler(IConnect conMode, object obj, int version = 2)
		{
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public bool SentCmd(IConnect conMode, UpDownParameter paramater)
		{
			// Reports success without using the connection.
			return true;
		}
	}
}
