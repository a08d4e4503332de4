using static Hmi.Download.Unit.LocalV1Unit;

namespace Hmi.Download.Manage
{
	/// <summary>
	/// Codes of the panel commands sent over the remote link; the same numbers as the local
	/// link's DownLoadCmdContextEnum.
	/// </summary>
	public static class CmdDefine
	{
		public const int WD_START_HMI = (int)DownLoadCmdContextEnum.WD_START_HMI;
		public const int WD_STOP_HMI = (int)DownLoadCmdContextEnum.WD_STOP_HMI;
		public const int WD_RESTART_HMI = (int)DownLoadCmdContextEnum.WD_RESTART_HMI;
		public const int WD_START_SIM = (int)DownLoadCmdContextEnum.WD_START_SIM;
		public const int WD_START_ANALOGUE = (int)DownLoadCmdContextEnum.WD_START_ANALOGUE;
		public const int WD_STOP_SYSTEM = (int)DownLoadCmdContextEnum.WD_STOP_SYSTEM;
		public const int WD_DIAGNOSE_HMI = (int)DownLoadCmdContextEnum.WD_DIAGNOSE_HMI;
	}
}
