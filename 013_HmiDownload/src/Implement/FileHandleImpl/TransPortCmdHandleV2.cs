/*
 * Sends a command with protocol byte 2 by handing the parameter to a new TransPortCmdHandle. Frame
 * layout, retries and answer handling are therefore all those of the V1 handler.
 */
using Hmi.Download.Interface;
using Hmi.Download.Unit;
using System.Runtime.CompilerServices;

namespace Hmi.Download.Implement.FileHandleImpl
{
	public class TransPortCmdHandleV2 : TransPortBaseHandleV2
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
		public override bool DoHandler(IConnect conMode, object obj, int version = 2)
		{
            return SentCmd(conMode, (UpDownParameter)obj);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public bool SentCmd(IConnect conMode, UpDownParameter paramater)
		{
			// The V1 frames, with the protocol byte 2.
			return new TransPortCmdHandle { ProtocolVersion = 2 }.SentCmd(conMode, paramater);
		}
	}
}
