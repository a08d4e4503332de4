using Hmi.Download.Implement.FileHandleImpl;
using Hmi.Download.Interface;
using Hmi.Download.Manage;
using Hmi.Download.Unit;
using static Hmi.Download.Unit.LocalV1Unit;
using System.Runtime.CompilerServices;

namespace Hmi.Download.Protocol
{
    /// <summary>
    /// Class LocalV1.
    /// </summary>
    /// <summary> 本地V1旧协议版本</summary>
    /// <seealso cref="Hmi.Download.Interface.IProtocol" />
    public class LocalV1 : IProtocol
    {
        #region 文件数据操作者

        #region 字段

        /// <summary>
        /// command
        /// </summary>
        private IFileHandle cmdSendManager = new TransPortCmdHandle(); //命令发送Manager

        /// <summary>
        /// file
        /// </summary>
        private IFileHandle fileSendManager = new TransPortFileDownloadHandle(); //文件发送Manager

        /// <summary>
        /// Up Receive File Data
        /// </summary>
        private IFileHandle upLoadManager = new TransPortFileUploadHandle();//文件接收Manager

        /// <summary>
        /// The up load dir manager
        /// </summary>
        private IFileHandle upLoadDirManager = new TransPorDirUploadHandle();//文件接收Manager

        #endregion 字段

        /// <summary>
        /// 下载用户 动作 命令
        /// </summary>
        /// <param name="conMode">The connect mode.</param>
        /// <param name="cmdEnum">The command enum.</param>
        /// <param name="info">The information.</param>
        /// <param name="pwd">password</param>
        /// <returns>RecUpDownLoad.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecUpDownLoad CmdDownload(IConnect conMode, CmdEnum cmdEnum, string info, string pwd)
        {
            return this.cmdSendManager.CmdDownload(conMode, cmdEnum, info, pwd);
        }

        /// <summary>
        /// 下载用户文件
        /// </summary>
        /// <param name="conMode">连接方式</param>
        /// <param name="sourcePath">压缩文件</param>
        /// <param name="targetPath">解压要求</param>
        /// <param name="mode">解压模式</param>
        /// <param name="pwd">password</param>
        /// <returns>RecUpDownLoad.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecUpDownLoad RecFileDownLoad(IConnect conMode, string sourcePath, string targetPath, string mode, string pwd)
        {
            // The Chinese param docs say sourcePath is the archive and mode is the unpack mode;
            // both are passed through unchanged.
            return this.fileSendManager.FileDownLoad(conMode, sourcePath, targetPath, mode, pwd);
        }

        /// <summary>
        ///上传文件
        /// </summary>
        /// <param name="conMode">The connect mode.</param>
        /// <param name="targetPath">The target path.</param>
        /// <param name="pwd">password</param>
        /// <param name="encryptPwd">加密后的密码</param>
        /// <returns>RecUpDownLoad.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecUpDownLoad RecFileUpLoad(IConnect conMode, string targetPath, string pwd, string encryptPwd)
        {
            // encryptPwd is the password after encryption, per its doc, and is passed along with
            // the plain pwd.
            return this.upLoadManager.FileUpLoad(conMode, targetPath, pwd, encryptPwd);
        }

        /// <summary>
        /// 读取文件夹接口
        /// </summary>
        /// <param name="conMode">The connect mode.</param>
        /// <param name="targetPath">The target path.</param>
        /// <param name="sourcePath">The source path.</param>
        /// <param name="pwd">password</param>
        /// <returns>RecUpDownLoad.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecUpDownLoad RecDirUpLoad(IConnect conMode, string targetPath, string sourcePath, string pwd)
        {
            // In RecDirUpLoad targetPath comes first, the reverse of the order in RecFileDownLoad.
            return this.upLoadDirManager.DirUpLoad(conMode, targetPath, sourcePath, pwd);
        }

        #endregion 文件数据操作者
    }
}
