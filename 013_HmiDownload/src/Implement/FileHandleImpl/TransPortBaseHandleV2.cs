/*
 * Base type for the V2 handlers. It implements IFileHandle through a virtual DoHandler that
 * subclasses override. It also offers protected frame, receive and retry helpers shaped like those
 * of TransPortBaseHandle, with an extra parse flag on Receive_Cmd and an extra retry count
 * argument on DoRetry. The command, download and upload V2 handlers in this folder do not call
 * these helpers. Instead they hand their work to the matching V1 handlers with ProtocolVersion set
 * to 2, so the bytes on the wire come from the V1 code.
 */
using Hmi.Download.Interface;
using Hmi.Download.Manage;
using Hmi.Download.Unit;
using System.Runtime.CompilerServices;

namespace Hmi.Download.Implement.FileHandleImpl
{
	public class TransPortBaseHandleV2 : IFileHandle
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
			return null;
		}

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
		protected int Receive_Cmd(IConnect conMode, CommonProUnit sendParam, ref CommonProUnit recUnit, bool parse = true)
		{
			return 0;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		protected int Receive_Cmd(IConnect conMode, CommonProUnit sendParam, byte[] recs, ref CommonProUnit recUnit)
		{
			return 0;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		protected int DoRetry(IConnect conMode, CommonProUnit proUnit, ref CommonProUnit recUnit, CmdEnum sendFlag = CmdEnum.None, byte[] recBytes = null, bool isEncrypt = false, int specialMaxRetryCount = -1)
		{
			return 0;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		private bool ChkRetryCondition(CommonProUnit proUnit, CmdEnum sendFlag)
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		protected int RetryInstall(IConnect conMode, CommonProUnit proUnit, ref CommonProUnit recUnit)
		{
			return 0;
		}
	}
}
