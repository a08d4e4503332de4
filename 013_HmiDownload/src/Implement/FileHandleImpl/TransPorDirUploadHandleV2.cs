/*
 * Stores the bytes received by the V2 upload as a file named after SourcePath's last part, inside
 * the TargetPath folder, creating the folder first. Any existing file of that name is overwritten.
 */
using Hmi.Download.Unit;
using System.Runtime.CompilerServices;

namespace Hmi.Download.Implement.FileHandleImpl
{
	public class TransPorDirUploadHandleV2 : TransPortFileUploadHandleV2
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
		protected override bool ReceiveFile(byte[] buffer, UpDownParameter paramater)
		{
            System.IO.Directory.CreateDirectory(paramater.TargetPath);
            System.IO.File.WriteAllBytes(System.IO.Path.Combine(paramater.TargetPath, System.IO.Path.GetFileName(paramater.SourcePath)), buffer);
            return true;
        }
    }
}
