/*
 * Byte command codes numbered from 0 in declared order, so DiagnoseMode ends at 24.
 */
namespace Hmi.Download.Manage
{
	public enum CmdEnum : byte
	{
		None,
		RequestUpload,
		UploadPasswd,
		DownloadPasswd,
		AllowUpload,
		GetVersion,
		Reboot,
		GetSeries,
		GetModel,
		FreeSpace,
		GetRotation,
		SyncTime,
		InstallPkg,
		DownSys,
		/// <summary>
		/// Pinned at 14 and 15, which equals the implicit sequence after DownSys at 13.
		/// </summary>
		SetEncryptPwd = 14,
		GetEncryptPwd = 15,
		QueryState,
		HmiStart,
		HmiStop,
		HmiRestart,
		RuntimeMode,
		SimulatorMode,
		VirtualMode,
		WorkStandBy,
		DiagnoseMode
	}
}
