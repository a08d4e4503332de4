/*
 * Makes the inherited upload store the received bytes as a file named after the last part of
 * SourcePath, inside the folder given as TargetPath, creating that folder first.
 */
using Hmi.Download.Unit;
using System.Runtime.CompilerServices;

namespace Hmi.Download.Implement.FileHandleImpl
{
	public class TransPorDirUploadHandle : TransPortFileUploadHandle
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
		protected override bool ReceiveFile(byte[] buffer, UpDownParameter paramater)
		{
            // The file keeps its name, in the folder asked for.
            System.IO.Directory.CreateDirectory(paramater.TargetPath);
            // An existing file of that name is overwritten.
            System.IO.File.WriteAllBytes(System.IO.Path.Combine(paramater.TargetPath, System.IO.Path.GetFileName(paramater.SourcePath)), buffer);
            return true;
        }
    }
}
