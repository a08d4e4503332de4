using Hmi.Download.Interface;
using Hmi.Download.Manage;
using Hmi.Download.Unit;
using static Hmi.Download.Unit.LocalV1Unit;
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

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

		/// <summary>
		/// A frame of the given command: the TLV block carries the password as token, a sequence
		/// number, the time and, for a package, its index and the package count.
		/// </summary>
		protected CommonProUnit NewUnit(TransCommand cmd, string pwd, byte[] content, uint pkgIndex = 0, uint pkgTotal = 0)
		{
			MemoryStream tlv = new MemoryStream();
			tlv.WriteByte(0);
			AddTlv(tlv, ConstConfig.TLV_Token, Encoding.UTF8.GetBytes(pwd ?? ""));
			AddTlv(tlv, ConstConfig.TLV_Seq, BitConverter.GetBytes(++seq));
			AddTlv(tlv, ConstConfig.TLV_TimeStamp, BitConverter.GetBytes(DateTime.Now.Ticks));
			if (pkgTotal > 0)
			{
				AddTlv(tlv, ConstConfig.TLV_PkgIndex, BitConverter.GetBytes(pkgIndex));
				AddTlv(tlv, ConstConfig.TLV_PkgTotal, BitConverter.GetBytes(pkgTotal));
			}
			byte[] tlvBytes = tlv.ToArray();
			tlvBytes[0] = (byte)(tlvBytes.Length - 1);
			return new CommonProUnit { Start = ConstConfig.FrameStart, Protocol = ProtocolVersion, Cmd = (byte)cmd, TLV = tlvBytes, Content = content ?? new byte[0] };
		}

		private static uint seq;

		/// <summary>
		/// The protocol byte of the frames sent: 1, or 2 for the V2 handlers.
		/// </summary>
		public byte ProtocolVersion { get; set; } = 1;

		private static void AddTlv(MemoryStream tlv, byte tag, byte[] value)
		{
			tlv.WriteByte(tag);
			tlv.WriteByte((byte)value.Length);
			tlv.Write(value, 0, value.Length);
		}

		/// <summary>
		/// The panel's answer to a command (CmdRec): its text goes to paramater.Info.
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		protected bool DeserializeResponseMessage(ref UpDownParameter paramater, CommonProUnit recUnit)
		{
			CmdRec rec = Link.Helper.ByteToStruct<CmdRec>(recUnit.Content);
			paramater.Info = rec.info;
			return rec.code == (byte)CmdReciveCode.COMM_CMD_OK;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		protected string ConvertName(string name, string password)
		{
			// Returns null for any name and password, so callers must not assume a converted name
			// exists.
			return null;
		}

        /// <summary>
        /// Length: the TLV block and the content, 4 bytes low first; CRC: the CRC-32 of all bytes
        /// before it, low first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		protected void SetLenAndCRC(ref CommonProUnit proUnit)
		{
			proUnit.Length = BitConverter.GetBytes(proUnit.TLV.Length + proUnit.Content.Length);
			proUnit.CRC = BitConverter.GetBytes(Force.Crc32.Crc32Algorithm.Compute(FrameBody(proUnit)));
		}

		private static byte[] FrameBody(CommonProUnit proUnit)
		{
			return new[] { proUnit.Start, proUnit.Protocol, proUnit.Cmd }.Concat(proUnit.Length).Concat(proUnit.TLV).Concat(proUnit.Content).ToArray();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		protected bool SendCmd_Command(IConnect conMode, CommonProUnit paramater, bool isEncrypt = false)
		{
			SetLenAndCRC(ref paramater);
			return conMode.SendByte(FrameBody(paramater).Concat(paramater.CRC).ToArray(), isEncrypt);
		}

		/// <summary>
		/// Reads one frame from the link; Error.OK when it is whole and answers the command sent.
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		protected int Receive_Cmd(IConnect conMode, CommonProUnit sendParam, ref CommonProUnit recUnit)
		{
			try
			{
				byte[] head = new byte[7];
				if (conMode.ReceiveBytes(head) < head.Length)
				{
					return (int)Error.DS_CommuFail;
				}
				byte[] rest = new byte[BitConverter.ToInt32(head, 3) + 4];
				if (conMode.ReceiveBytes(rest) < rest.Length)
				{
					return (int)Error.DS_CommuFail;
				}
				return Receive_Cmd(conMode, sendParam, head.Concat(rest).ToArray(), ref recUnit);
			}
			catch (IOException)
			{
				return (int)Error.DS_CommuFail;
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		protected int Receive_Cmd(IConnect conMode, CommonProUnit sendParam, byte[] recs, ref CommonProUnit recUnit)
		{
			int length = BitConverter.ToInt32(recs, 3);
			int tlvLength = recs[7] + 1;
			recUnit = new CommonProUnit
			{
				Start = recs[0],
				Protocol = recs[1],
				Cmd = recs[2],
				Length = recs.Skip(3).Take(4).ToArray(),
				TLV = recs.Skip(7).Take(tlvLength).ToArray(),
				Content = recs.Skip(7 + tlvLength).Take(length - tlvLength).ToArray(),
				CRC = recs.Skip(7 + length).Take(4).ToArray()
			};
			if (recUnit.Start != ConstConfig.FrameStart || recUnit.Cmd != sendParam.Cmd)
			{
				return (int)Error.DS_UnKnown;
			}
			return BitConverter.ToUInt32(recUnit.CRC, 0) == Force.Crc32.Crc32Algorithm.Compute(FrameBody(recUnit)) ? (int)Error.OK : (int)Error.DS_SignError;
		}

        /// <summary>
        /// Sends the frame and reads the answer, linking again and sending once more after a
        /// failed try, up to the link's retry count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		protected int DoRetry(IConnect conMode, CommonProUnit proUnit, ref CommonProUnit recUnit, CmdEnum sendFlag = CmdEnum.None, byte[] recBytes = null, bool isEncrypt = false)
		{
			int ret = (int)Error.DS_CommuFail;
			for (int i = 0; i <= conMode.MaxRetryCount; i++)
			{
				if (i > 0 && !(ChkRetryCondition(proUnit, sendFlag) && conMode.Retry()))
				{
					break;
				}
				try
				{
					ret = SendCmd_Command(conMode, proUnit, isEncrypt) ? Receive_Cmd(conMode, proUnit, ref recUnit) : ret;
				}
				catch (IOException)
				{
				}
				if (ret == (int)Error.OK)
				{
					break;
				}
			}
			return ret;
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
