/*
 * Byte masks where each named member has one bit set, plus none and all.
 */
namespace Hmi.Download.Helper
{
	internal enum SingleBit : byte
	{
		BitNone,
		/// <summary>
		/// Bit0 is 1 and Bit1 is 2 by implicit numbering, so BitN equals 1 &lt;&lt; N.
		/// </summary>
		Bit0,
		Bit1,
		Bit2 = 4,
		Bit3 = 8,
		Bit4 = 16,
		Bit5 = 32,
		Bit6 = 64,
		Bit7 = 128,
		BitAll = 255
	}
}
