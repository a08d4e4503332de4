/*
 * Binds four functions of a native library loaded from the relative path HMI/LDLL/Adjust.dll, on a
 * handler derived from TransPortBaseHandle. The runtime resolves each function on its first call.
 * A missing file or export therefore shows up only then, as DllNotFoundException or
 * EntryPointNotFoundException, not when the class loads. The relative path is resolved by the
 * platform's library search, so the working layout must keep the HMI/LDLL folder where that search
 * finds it.
 */
using System.Runtime.InteropServices;
using Hmi.Download.Interface;
using Hmi.Download.Manage;
using Hmi.Download.Unit;
using static Hmi.Download.Unit.LocalV1Unit;
using System.Runtime.CompilerServices;

namespace Hmi.Download.Implement.FileHandleImpl
{
	public class TransPortEncryptHandle : TransPortBaseHandle
	{
        /// <summary>
        /// The array goes to native code as a pointer with no length, so len must not exceed
        /// data.Length. offset is passed by reference, and ref parameters are marshaled in and out,
        /// so changes the native side makes to it are seen by the caller.
        /// </summary>
        [DllImport("HMI/LDLL/Adjust.dll")]
		public static extern void DecryptSF(byte[] data, ref DownSys_Offset offset, int len);

		[DllImport("HMI/LDLL/Adjust.dll")]
		public static extern void DecryptTSF(byte[] data, ref DownSys_Offset offset, int len);

		/// <summary>
		/// Neither array carries its length across the call, so the native side cannot learn their
		/// sizes from it. The int result's meaning is set by the library.
		/// </summary>
		[DllImport("HMI/LDLL/Adjust.dll")]
		public static extern int mtd0signOK(byte[] sign, byte[] sha256);

		/// <summary>
		/// Both arrays go as bare pointers, so they must already be large enough for whatever the
		/// native code reads or writes.
		/// </summary>
		[DllImport("HMI/LDLL/Adjust.dll")]
		public static extern int EncryptProject(byte[] project, byte[] cipher);

        [MethodImpl(MethodImplOptions.NoInlining)]
		public override bool DoHandler(IConnect conMode, object obj, int version = 2)
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public int SentCmd(IConnect conMode, UpDownParameter paramater, ref CommonProUnit proUnit, CmdEnum sendFlag = CmdEnum.None)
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
		private bool txrx_HMI(IConnect socket, byte downsys_code, int def_datablk_size, DownSys_Offset offset, int ack_OK_datablk_size, int ack_NG_datablk_size, byte[] ack_datablk)
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public int Encrypt(byte[] streamBuffer, byte[] cipher)
		{
			return 0;
		}
	}
}
