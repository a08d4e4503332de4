/*
 * Binds the same four functions of HMI/LDLL/Adjust.dll as TransPortEncryptHandle, on a handler
 * derived from TransPortBaseHandleV2. Each binding is resolved on its first call, so a missing
 * library or export surfaces at that call as DllNotFoundException or EntryPointNotFoundException.
 * The two classes' declarations are separate, so changing a signature in one does not change the
 * other.
 */
using System.Runtime.InteropServices;
using Hmi.Download.Interface;
using Hmi.Download.Unit;
using static Hmi.Download.Unit.LocalV1Unit;
using System.Runtime.CompilerServices;
using Hmi.Download.Manage;

namespace Hmi.Download.Implement.FileHandleImpl
{
	public class TransPortEncryptHandleV2 : TransPortBaseHandleV2
	{
        /// <summary>
        /// data is passed as a pointer without its length, so len must stay within data.Length.
        /// offset is a ref parameter, marshaled both ways, so native changes to it come back to the
        /// caller.
        /// </summary>
        [DllImport("HMI/LDLL/Adjust.dll")]
		public static extern void DecryptSF(byte[] data, ref DownSys_Offset offset, int len);

		[DllImport("HMI/LDLL/Adjust.dll")]
		public static extern void DecryptTSF(byte[] data, ref DownSys_Offset offset, int len);

		/// <summary>
		/// sign and sha256 cross without lengths, so the native side cannot check their sizes. The
		/// returned int is defined by the library.
		/// </summary>
		[DllImport("HMI/LDLL/Adjust.dll")]
		public static extern int mtd0signOK(byte[] sign, byte[] sha256);

		/// <summary>
		/// Neither project nor cipher carries a size, so both must be sized by the caller for what
		/// the native code expects.
		/// </summary>
		[DllImport("HMI/LDLL/Adjust.dll")]
		public static extern int EncryptProject(byte[] project, byte[] cipher);

        [MethodImpl(MethodImplOptions.NoInlining)]
		public override bool DoHandler(IConnect conMode, object obj, int version = 2)
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public int SentCmd(IConnect conMode, UpDownParameter paramater, ref CommonProUnit proUnit, CmdEnum sendFlag = CmdEnum.None, int specialMaxRetryCount = -1)
		{
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		private Error getCipher(IConnect socket, UpDownParameter paramater)
		{
			return Error.OK;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		private Error get_mtd0sign(IConnect socket, byte[] sign)
		{
			return Error.OK;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		private Error get_mtd0sha256(IConnect socket, byte[] sha256)
		{
			return Error.OK;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		private Error get_cipher(IConnect socket, byte[] cipher)
		{
			return Error.OK;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		private int txrx_HMI(IConnect socket, byte downsys_code, int def_datablk_size, DownSys_Offset offset, int ack_OK_datablk_size, int ack_NG_datablk_size, byte[] ack_datablk, int retryCount)
		{
			return 0;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public int Encrypt(byte[] streamBuffer, byte[] cipher)
		{
			return 0;
		}
	}
}
