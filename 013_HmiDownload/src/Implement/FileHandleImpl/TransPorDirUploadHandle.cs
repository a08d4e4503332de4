using Hmi.Download.Unit;
using System.Runtime.CompilerServices;

namespace Hmi.Download.Implement.FileHandleImpl
{
	/// <summary>
	/// Folder upload reuses the file upload flow and changes only how a received buffer is stored.
	/// </summary>
	public class TransPorDirUploadHandle : TransPortFileUploadHandle
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
		protected override bool ReceiveFile(byte[] buffer, UpDownParameter paramater)
		{
            return true;
        }
    }
}
