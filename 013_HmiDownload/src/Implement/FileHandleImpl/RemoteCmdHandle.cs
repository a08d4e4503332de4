using Hmi.Download.Interface;
using Hmi.Download.Unit;
using System.Runtime.CompilerServices;
using static Hmi.Download.Unit.RemoteV1Unit;
using Hmi.Link.Units;
using Hmi.Link.RemoteDownload.Messages;

namespace Hmi.Download.Implement.FileHandleImpl
{
	/// <summary>
	/// Remote command handler that uses its own send and receive steps rather than the transport
	/// base classes.
	/// </summary>
	public class RemoteCmdHandle : IFileHandle
	{
		/// <summary>
		/// Never assigned here, so it stays null.
		/// </summary>
		private HmiLinkMBAP sendHead;

		private HmiLinkMBAP receiveHead;

        [MethodImpl(MethodImplOptions.NoInlining)]
		public bool DoHandler(IConnect conMode, object obj, int version = 2)
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public int SentCmd(IConnect conMode, UpDownParameter paramater, int version = 2)
		{
            // Returns 0 for any version.
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		private bool SendCmd1_Command(IConnect conMode, UpDownParameter paramater)
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		private bool SendCmd2_Command(IConnect conMode, UpDownParameter paramater)
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		private int Receive1_Cmd(IConnect conMode, byte[] buffer, UpDownParameter paramater)
		{
			// Returns 0 and leaves the buffer untouched.
			return 0;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		private int Receive2_Cmd(IConnect conMode, byte[] buffer, UpDownParameter paramater)
		{
			return 0;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public bool DeserializeResponseMessage(byte[] messageframe, UpDownParameter paramater)
		{
			// Reports success for any frame, including null.
			return true;
		}
	}
}
