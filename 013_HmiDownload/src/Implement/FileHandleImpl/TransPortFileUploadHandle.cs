using System.Runtime.CompilerServices;
using Hmi.Download.Interface;
using Hmi.Download.Unit;

namespace Hmi.Download.Implement.FileHandleImpl
{
	/// <summary>
	/// File upload over the version 1 protocol; startBreak starts at 0 for each new instance.
	/// </summary>
	public class TransPortFileUploadHandle : TransPortBaseHandle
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
        /// Virtual so that the folder upload handler can replace the storing step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual bool ReceiveFile(byte[] buffer, UpDownParameter paramater)
		{
			return true;
		}
	}
}
