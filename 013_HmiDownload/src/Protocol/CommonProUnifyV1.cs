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
    /// Class CommonProUnifyV1.
    /// </summary>
    /// <seealso cref="Hmi.Download.Interface.IProtocol" />
    /// <summary>通用协议V1版本</summary>
    public class CommonProUnifyV1 : IProtocol
    {
        #region 文件处理者

        /// <summary>
        /// The transport command handle
        /// </summary>
        private IFileHandle transPortCmdHandle = new TransPortCmdHandle();

        /// <summary>
        /// The transport file download handle
        /// </summary>
        private IFileHandle transPortFileDownloadHandle = new TransPortFileDownloadHandle();

        /// <summary>
        /// The transport fileupload handle
        /// </summary>
        private IFileHandle transPortFileuploadHandle = new TransPortFileUploadHandle();

        /// <summary>
        /// The transport dirupload handle
        /// </summary>
        private IFileHandle transPortDiruploadHandle = new TransPorDirUploadHandle();

        /// <summary>
        /// The transport encrypt handle
        /// </summary>
        private TransPortEncryptHandle transPortEncryptHandle;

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
            // Parameters go through unchanged to the download handler, in IProtocol order.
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
            // The plain and encrypted passwords are both handed to the upload handler.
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
            // For the folder call targetPath comes before sourcePath.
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
            // This always returns null, and UpDownLoadVersionManage.EncryptDownload passes that
            // null on to its own caller.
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
            // This uses TransPortEncryptHandle, not the V2 handler, and builds a new one per call,
            // so the field above is never used.
            return new TransPortEncryptHandle().Encrypt(streamBuffer, parameter.Cipher);
        }
    }//end
}
