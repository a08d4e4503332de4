/*
 * Fetches a file from the panel over the base class's retrying exchange in three steps: a
 * PreUpLoad request, a loop of UpLoad requests, and an EndUpLoad. The bytes collect in memory, and
 * the virtual ReceiveFile stores them only after their CRC-32 matches the one the panel sent.
 * Subclasses override ReceiveFile to choose where the file goes. Each stage fails with its own
 * Error code.
 */
using System.Runtime.CompilerServices;
using Hmi.Download.Interface;
using Hmi.Download.Unit;
using static Hmi.Download.Unit.LocalV1Unit;
using Force.Crc32;
using System;
using System.IO;

namespace Hmi.Download.Implement.FileHandleImpl
{
	public class TransPortFileUploadHandle : TransPortBaseHandle
	{
		private uint startBreak = 0u;

        [MethodImpl(MethodImplOptions.NoInlining)]
		public override bool DoHandler(IConnect conMode, object obj, int version = 2)
		{
			return SentCmd(conMode, (UpDownParameter)obj) == (int)Error.OK;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public int SentCmd(IConnect conMode, UpDownParameter paramater)
		{
			// The panel's file (SourcePath; the project when empty) is asked for (FileLev2); the
			// panel answers (RecNew) with its size and CRC, then gives it package by package from
			// the break point asked for.
			FileLev2 head = new FileLev2 { cstart = ConstConfig.FrameStart, op = (byte)TransCommand.UpLoad, path = paramater.SourcePath ?? "", passwd = paramater.PassWord, cend = ConstConfig.FrameStart };
			CommonProUnit recUnit = new CommonProUnit();
			if (DoRetry(conMode, NewUnit(TransCommand.PreUpLoad, paramater.PassWord, Link.Helper.StuctToByte(head)), ref recUnit) != (int)Error.OK)
			{
				return (int)Error.UploadSendCmd1Fail;
			}
			RecNew rec = Link.Helper.ByteToStruct<RecNew>(recUnit.Content);
			if (rec.code != (byte)ReceiveCode.COMM_FILE_OK)
			{
				return (int)Error.UploadReceiveCmd1Fail;
			}
			MemoryStream buffer = new MemoryStream();
			// The offset advances by each reply's length, so packages may differ in size. Example:
			// for a size of 10000 and replies of 4096, 4096 and 1808 bytes, the offsets asked for
			// are 0, 4096 and 8192, and the loop ends at 10000. A size of 0 skips the loop.
			for (startBreak = 0; startBreak < rec.size; startBreak += (uint)recUnit.Content.Length)
			{
				// An empty reply fails the upload, because it would leave startBreak where it is
				// and the loop would never end.
				if (DoRetry(conMode, NewUnit(TransCommand.UpLoad, paramater.PassWord, BitConverter.GetBytes(startBreak)), ref recUnit) != (int)Error.OK || recUnit.Content.Length == 0)
				{
					return (int)Error.UploadFileFail;
				}
				buffer.Write(recUnit.Content, 0, recUnit.Content.Length);
			}
			// A failed EndUpLoad, a CRC mismatch or a failed store all give UploadFail. Because ||
			// stops at the first true condition, ReceiveFile runs only after the end exchange and
			// the CRC check have both passed.
			if (DoRetry(conMode, NewUnit(TransCommand.EndUpLoad, paramater.PassWord, null), ref recUnit) != (int)Error.OK
				|| Crc32Algorithm.Compute(buffer.ToArray()) != rec.crc32 || !ReceiveFile(buffer.ToArray(), paramater))
			{
				return (int)Error.UploadFail;
			}
			return (int)Error.OK;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual bool ReceiveFile(byte[] buffer, UpDownParameter paramater)
		{
			// Overwrites any file at TargetPath. If its folder does not exist, WriteAllBytes
			// throws DirectoryNotFoundException.
			File.WriteAllBytes(paramater.TargetPath, buffer);
			return true;
		}
	}
}
