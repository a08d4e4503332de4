/*
 * Uploads with protocol byte 2 by running the V1 upload in a nested subclass set to
 * ProtocolVersion 2. That subclass's ReceiveFile calls back into this handler's virtual
 * ReceiveFile. A class deriving from this one, such as TransPorDirUploadHandleV2, therefore still
 * decides where the bytes are stored, even though the transfer runs in another object.
 */
using Hmi.Download.Interface;
using Hmi.Download.Unit;
using System.Runtime.CompilerServices;

namespace Hmi.Download.Implement.FileHandleImpl
{
	public class TransPortFileUploadHandleV2 : TransPortBaseHandleV2
	{
		private uint startBreak = 0u;

        [MethodImpl(MethodImplOptions.NoInlining)]
		public override bool DoHandler(IConnect conMode, object obj, int version = 2)
		{
			return SentCmd(conMode, (UpDownParameter)obj) == (int)Unit.LocalV1Unit.Error.OK;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public int SentCmd(IConnect conMode, UpDownParameter paramater)
		{
			// The V1 frames, with the protocol byte 2; this handler's ReceiveFile stores the file.
			return new Upload { ProtocolVersion = 2, Owner = this }.SentCmd(conMode, paramater);
		}

		private class Upload : TransPortFileUploadHandle
		{
			public TransPortFileUploadHandleV2 Owner;

			protected override bool ReceiveFile(byte[] buffer, UpDownParameter paramater)
			{
				return Owner.ReceiveFile(buffer, paramater);
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual bool ReceiveFile(byte[] buffer, UpDownParameter paramater)
		{
			System.IO.File.WriteAllBytes(paramater.TargetPath, buffer);
			return true;
		}
	}
}
