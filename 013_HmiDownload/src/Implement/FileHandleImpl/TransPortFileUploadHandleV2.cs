using Hmi.Download.Interface;
using Hmi.Download.Unit;
using System.Runtime.CompilerServices;

namespace Hmi.Download.Implement.FileHandleImpl
{
	/// <summary>
	/// Version 2 file upload, the base for folder upload version 2.
	/// </summary>
	public class TransPortFileUploadHandleV2 : TransPortBaseHandleV2
	{
		private uint startBreak = 0u;

        [MethodImpl(MethodImplOptions.NoInlining)]
		public override bool DoHandler(IConnect conMode, object obj, int version = 2)
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public int SentCmd(IConnect conMode, UpDownParameter paramater)
		{
			return 0;
		}

        /// <summary>
        /// Virtual so that folder upload can replace the storing step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual bool ReceiveFile(byte[] buffer, UpDownParameter paramater)
		{
			return true;
		}
	}
}
