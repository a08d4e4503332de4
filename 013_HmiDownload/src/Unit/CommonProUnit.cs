/*
 * Fields of one protocol frame: single bytes for start, protocol and command, and byte arrays for
 * the rest.
 */
namespace Hmi.Download.Unit
{
	public struct CommonProUnit
	{
		public byte Start;

		public byte Protocol;

		public byte Cmd;

		public byte[] Length;

		public byte[] TLV;

		public byte[] Content;

		public byte[] CRC;
	}
}
