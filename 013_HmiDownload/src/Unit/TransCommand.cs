/*
 * Byte codes for transfer stages, numbered 0 to 9 in declared order.
 */
namespace Hmi.Download.Unit
{
	public enum TransCommand : byte
	{
		None,
		SendCommand,
		PreDownLoad,
		DownLoad,
		PreUpLoad,
		UpLoad,
		EndUpLoad,
		EndDownLoad,
		DownSys,
		DownSys1
	}
}
