using Hmi.Download.Implement;
using Hmi.Download.Implement.FileHandleImpl;
using Hmi.Download.Interface;
using Hmi.Download.Manage;
using Hmi.Download.Unit;
using static Hmi.Download.Unit.LocalV1Unit;
using System;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;

namespace Hmi.Download.Protocol
{
    /// <summary>
    /// 通用协议V2版本
    /// </summary>
    /// <seealso cref="Hmi.Download.Interface.IProtocol" />
    public class CommonProUnifyV2 : IProtocol
    {
        #region 文件处理者

        /// <summary>
        /// The transport command handle
        /// </summary>
        private IFileHandle transPortCmdHandle = new TransPortCmdHandleV2();

        /// <summary>
        /// The transport file download handle
        /// </summary>
        private IFileHandle transPortFileDownloadHandle = new TransPortFileDownloadHandleV2();

        /// <summary>
        /// The transport fileupload handle
        /// </summary>
        private IFileHandle transPortFileuploadHandle = new TransPortFileUploadHandleV2();

        /// <summary>
        /// The transport dirupload handle
        /// </summary>
        private IFileHandle transPortDiruploadHandle = new TransPorDirUploadHandleV2();

        /// <summary>
        /// The transport encrypt handle
        /// </summary>
        private TransPortEncryptHandleV2 transPortEncryptHandle;

        /// <summary>
        /// 通讯命令方法
        /// </summary>
        /// <param name="conMode">The con mode.</param>
        /// <param name="cmdEnum">The command enum.</param>
        /// <param name="info">The information.</param>
        /// <param name="pwd">The password.</param>
        /// <returns>RecUpDownLoad.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecUpDownLoad CmdDownload(IConnect conMode, CmdEnum cmdEnum, string info, string pwd)
        {
            return this.transPortCmdHandle.CmdDownload(conMode, cmdEnum, info, pwd);
        }

        /// <summary>
        /// 文件下载
        /// </summary>
        /// <param name="conMode">The con mode.</param>
        /// <param name="sourcePath">The source path.</param>
        /// <param name="targetPath">The target path.</param>
        /// <param name="mode">The mode.</param>
        /// <param name="pwd">The password.</param>
        /// <returns>RecUpDownLoad.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecUpDownLoad RecFileDownLoad(IConnect conMode, string sourcePath, string targetPath, string mode, string pwd)
        {
            // The arguments are passed to the handler unchanged, with the same order and meaning
            // as in IProtocol.
            return this.transPortFileDownloadHandle.FileDownLoad(conMode, sourcePath, targetPath, mode, pwd);
        }

        /// <summary>
        /// 文件上传
        /// </summary>
        /// <param name="conMode">The con mode.</param>
        /// <param name="targetPath">The target path.</param>
        /// <param name="pwd">The password.</param>
        /// <param name="encryptPwd">The encrypt password.</param>
        /// <returns>RecUpDownLoad.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecUpDownLoad RecFileUpLoad(IConnect conMode, string targetPath, string pwd, string encryptPwd)
        {
            // encryptPwd is passed beside pwd, and the handler is the one that decides how the two
            // are used.
            return this.transPortFileuploadHandle.FileUpLoad(conMode, targetPath, pwd, encryptPwd);
        }

        /// <summary>
        /// 文件夹上传
        /// </summary>
        /// <param name="conMode">The con mode.</param>
        /// <param name="targetPath">The target path.</param>
        /// <param name="sourcePath">The source path.</param>
        /// <param name="pwd">The password.</param>
        /// <returns>RecUpDownLoad.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecUpDownLoad RecDirUpLoad(IConnect conMode, string targetPath, string sourcePath, string pwd)
        {
            // Note that targetPath comes before sourcePath here, unlike in RecFileDownLoad.
            return this.transPortDiruploadHandle.DirUpLoad(conMode, targetPath, sourcePath, pwd);
        }

        #endregion 文件处理者

        /// <summary>
        /// 下载解密
        /// </summary>
        /// <param name="conMode">The con mode.</param>
        /// <returns>RecUpDownLoad.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecUpDownLoad EncryptDownload(IConnect conMode)
        {
            // This always returns null; UpDownLoadVersionManage.EncryptDownload goes to
            // CommonProUnifyV1, not to this class.
            return null;
        }

        /// <summary>
        /// Encrypts the project.
        /// </summary>
        /// <param name="streamBuffer">The stream buffer.</param>
        /// <param name="parameter">The parameter.</param>
        /// <returns>System.Int32.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EncryptProject(byte[] streamBuffer, UpDownParameter parameter)
        {
            // A new V2 handler is built for each call, and the transPortEncryptHandle field is
            // left unused.
            return new TransPortEncryptHandleV2().Encrypt(streamBuffer, parameter.Cipher);
        }
    }//end
}//end namespace
