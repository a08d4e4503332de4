using Hmi.Download.Interface;
using Hmi.Download.Manage;
using Hmi.Download.Unit;
using System.Runtime.CompilerServices;

namespace Hmi.Download.Implement.FileHandleImpl
{
	/// <summary>
	/// Shared base for the version 1 transport handlers; subclasses override DoHandler and reuse
	/// the protected helpers.
	/// </summary>
	public class TransPortBaseHandle : IFileHandle
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool DoHandler(IConnect conMode, object obj, int version = 2)
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		protected bool DeserializeResponseMessage(ref UpDownParameter paramater, CommonProUnit recUnit)
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		protected string ConvertName(string name, string password)
		{
			// Returns null for any name and password, so callers must not assume a converted name
			// exists.
			return null;
		}

        /// <summary>
        /// Leaves the unit unchanged even though it is passed by ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		protected void SetLenAndCRC(ref CommonProUnit proUnit)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		protected bool SendCmd_Command(IConnect conMode, CommonProUnit paramater, bool isEncrypt = false)
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		protected int Receive_Cmd(IConnect conMode, CommonProUnit sendParam, ref CommonProUnit recUnit)
		{
			// Returns 0 whatever is sent or received, and recUnit is left as the caller passed it.
			return 0;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		protected int Receive_Cmd(IConnect conMode, CommonProUnit sendParam, byte[] recs, ref CommonProUnit recUnit)
		{
			return 0;
		}

        /// <summary>
        /// With the defaults, sendFlag is None, recBytes is null and no encryption is asked for;
        /// the result is always 0 here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		protected int DoRetry(IConnect conMode, CommonProUnit proUnit, ref CommonProUnit recUnit, CmdEnum sendFlag = CmdEnum.None, byte[] recBytes = null, bool isEncrypt = false)
		{
			return 0;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		private bool ChkRetryCondition(CommonProUnit proUnit, CmdEnum sendFlag)
		{
			// Always true, so any caller that gates a retry on this check would retry every time.
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		protected int RetryInstall(IConnect conMode, CommonProUnit proUnit, ref CommonProUnit recUnit)
		{
			return 0;
		}
	}
}
