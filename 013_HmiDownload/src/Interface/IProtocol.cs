/*
 * Protocol operations each take a connection, paths or a CmdEnum command, and passwords, and
 * return a RecUpDownLoad result for commands, file download, file upload and directory upload.
 */
using Hmi.Download.Manage;
using Hmi.Download.Unit;

namespace Hmi.Download.Interface
{
	public interface IProtocol
	{
		RecUpDownLoad CmdDownload(IConnect conMode, CmdEnum cmdEnum, string info, string pwd);

		RecUpDownLoad RecFileDownLoad(IConnect conMode, string sourcePath, string targetPath, string mode, string pwd);

		RecUpDownLoad RecFileUpLoad(IConnect conMode, string targetPath, string pwd, string encryptPwd);

		RecUpDownLoad RecDirUpLoad(IConnect conMode, string targetPath, string sourcePath, string pwd);
	}
}
