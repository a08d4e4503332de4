/*
 * Sends a named command to the panel in one SendCommand frame and reads the panel's answer through
 * the base class's DoRetry. The call succeeds only when the exchange returns Error.OK and the
 * answer's code is COMM_CMD_OK.
 */
using Hmi.Download.Interface;
using Hmi.Download.Unit;
using static Hmi.Download.Unit.LocalV1Unit;
using System.Runtime.CompilerServices;

namespace Hmi.Download.Implement.FileHandleImpl
{
	public class TransPortCmdHandle : TransPortBaseHandle
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
		public override bool DoHandler(IConnect conMode, object obj, int version = 2)
		{
            return SentCmd(conMode, (UpDownParameter)obj);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public bool SentCmd(IConnect conMode, UpDownParameter paramater)
		{
			// The command (CmdLev2) goes with its info text; the panel's answer (CmdRec) comes back
			// in paramater.Info.
			byte[] infoBytes = System.Text.Encoding.UTF8.GetBytes(paramater.Info ?? ""), info = new byte[128];
			// Info is cut or zero-padded to exactly 128 bytes, so a UTF-8 character that crosses
			// byte 128 is cut mid-sequence.
			System.Array.Copy(infoBytes, info, System.Math.Min(infoBytes.Length, info.Length));
			CmdLev2 cmd = new CmdLev2 { cstart = ConstConfig.FrameStart, cmd = paramater.Cmd.ToString(), info = info, passwd = paramater.PassWord, cend = ConstConfig.FrameStart };
			CommonProUnit recUnit = new CommonProUnit();
			// The command goes by its enum name as text. The && skips deserializing after a failed
			// exchange, so Info then keeps the text that was sent.
			return DoRetry(conMode, NewUnit(TransCommand.SendCommand, paramater.PassWord, Hmi.Link.Helper.StuctToByte(cmd)), ref recUnit, paramater.Cmd) == (int)Error.OK
				&& DeserializeResponseMessage(ref paramater, recUnit);
		}
	}
}
