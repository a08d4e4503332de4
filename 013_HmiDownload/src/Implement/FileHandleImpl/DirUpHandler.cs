/*
 * Uploads one panel file into a local folder. DoHandler casts the argument to UpDownParameter and
 * hands it to UploadFile, which makes sure the folder exists and builds a new parameter whose
 * target is the folder plus the source file's name. It then returns the result of FileUpHandler
 * run on that new parameter. Only SourcePath and PassWord are copied over, and the caller's object
 * is left unchanged.
 */
using Hmi.Download.Interface;
using Hmi.Download.Unit;
using System.Runtime.CompilerServices;

namespace Hmi.Download.Implement.FileHandleImpl
{
	/// <summary>
	/// Upload handler for a folder: each panel file is kept under its name in the folder asked for.
	/// </summary>
	public class DirUpHandler : IFileHandle
	{
		public readonly int BlockSize;
		public readonly byte AckFlag;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool DoHandler(IConnect conMode, object obj, int version = 2)
		{
            // A null obj passes the cast and then fails on paramater.TargetPath with
            // NullReferenceException, while any other type fails here with InvalidCastException.
            return UploadFile(conMode, (UpDownParameter)obj, version);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
		private bool UploadFile(IConnect conMode, UpDownParameter paramater, int version = 2)
		{
            // The file flow of the remote link, into the folder.
            System.IO.Directory.CreateDirectory(paramater.TargetPath);
            UpDownParameter file = new UpDownParameter { SourcePath = paramater.SourcePath, PassWord = paramater.PassWord };
            // Example: SourcePath "dir/log.txt" with TargetPath "out" gives "out/log.txt". A
            // SourcePath ending in a separator gives an empty name, so the target becomes the
            // folder itself.
            file.TargetPath = System.IO.Path.Combine(paramater.TargetPath, System.IO.Path.GetFileName(paramater.SourcePath));
            return new FileUpHandler().DoHandler(conMode, file, version);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
		private int Receive1_Upload(IConnect conMode, byte[] buffer)
		{
			return 0;
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
		private byte[] Receive2_UploadV2(IConnect conMode, int Size, int maxBufferLength, out int receiveFileLength)
		{
            receiveFileLength = 0;
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
		private bool ReceiveFile(byte[] buffer, UpDownParameter paramater)
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DirUpHandler()
			: base()
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DirUpHandler()
        {
        }
    }
}
