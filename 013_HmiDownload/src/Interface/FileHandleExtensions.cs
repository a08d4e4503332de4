/*
 * Packs each panel operation into an UpDownParameter holding only the fields that operation uses.
 * It passes that parameter with the link to IFileHandle.DoHandler and wraps the true or false
 * outcome in a RecUpDownLoad.
 */
using Hmi.Download.Manage;
using Hmi.Download.Unit;

namespace Hmi.Download.Interface
{
    /// <summary>
    /// The operations the protocols ask of a file handler, each one a DoHandler call with its
    /// request.
    /// </summary>
    public static class FileHandleExtensions
    {
        public static RecUpDownLoad CmdDownload(this IFileHandle handle, IConnect conMode, CmdEnum cmdEnum, string info, string pwd)
        {
            // Only Cmd, Info and PassWord are set; the path fields keep their defaults.
            return Handle(handle, conMode, new UpDownParameter { Cmd = cmdEnum, Info = info, PassWord = pwd });
        }

        public static RecUpDownLoad FileDownLoad(this IFileHandle handle, IConnect conMode, string sourcePath, string targetPath, string mode, string pwd)
        {
            return Handle(handle, conMode, new UpDownParameter { SourcePath = sourcePath, TargetPath = targetPath, DecompressMode = mode, PassWord = pwd });
        }

        public static RecUpDownLoad FileUpLoad(this IFileHandle handle, IConnect conMode, string targetPath, string pwd, string encryptPwd)
        {
            return Handle(handle, conMode, new UpDownParameter { TargetPath = targetPath, PassWord = pwd, EncryptPwd = encryptPwd });
        }

        /// <summary>
        /// Here targetPath comes before sourcePath, the reverse of FileDownLoad's order.
        /// </summary>
        public static RecUpDownLoad DirUpLoad(this IFileHandle handle, IConnect conMode, string targetPath, string sourcePath, string pwd)
        {
            return Handle(handle, conMode, new UpDownParameter { TargetPath = targetPath, SourcePath = sourcePath, PassWord = pwd });
        }

        private static RecUpDownLoad Handle(IFileHandle handle, IConnect conMode, UpDownParameter parameter)
        {
            // The same parameter object is returned in Parameter, so anything DoHandler writes
            // into it reaches the caller.
            return new RecUpDownLoad { evReault = handle.DoHandler(conMode, parameter), Parameter = parameter };
        }
    }
}
