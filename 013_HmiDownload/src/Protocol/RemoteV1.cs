using Hmi.Download.Implement.FileHandleImpl;
using Hmi.Download.Interface;
using Hmi.Download.Manage;
using Hmi.Download.Unit;
using System.Runtime.CompilerServices;

namespace Hmi.Download.Protocol
{
    /// <summary>
    /// Class RemoteV1.
    /// </summary>
    /// <seealso cref="Hmi.Download.Interface.IProtocol" />
    public class RemoteV1 : Interface.IProtocol
    {
        /// <summary>
        /// Emulates the download.
        /// </summary>
        /// <param name="conMode">The con mode.</param>
        /// <param name="cmdEnum">The command enum.</param>
        /// <param name="info">The information.</param>
        /// <param name="pwd">The password.</param>
        /// <returns>RecUpDownLoad.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecUpDownLoad CmdDownload(Interface.IConnect conMode, CmdEnum cmdEnum, string info, string pwd)
        {
            return new RemoteCmdHandle().CmdDownload(conMode, cmdEnum, info, pwd);
        }

        /// <summary>
        /// Receives the dir up load.
        /// </summary>
        /// <param name="conMode">The con mode.</param>
        /// <param name="targetPath">The target path.</param>
        /// <param name="sourcePath">The source path.</param>
        /// <param name="pwd">The password.</param>
        /// <returns>RecUpDownLoad.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecUpDownLoad RecDirUpLoad(Interface.IConnect conMode, string targetPath, string sourcePath, string pwd)
        {
            return new DirUpHandler().DirUpLoad(conMode, targetPath, sourcePath, pwd);
        }

        /// <summary>
        /// Receives the file down load.
        /// </summary>
        /// <param name="conMode">The con mode.</param>
        /// <param name="sourcePath">The source path.</param>
        /// <param name="targetPath">The target path.</param>
        /// <param name="mode">The mode.</param>
        /// <param name="pwd">The password.</param>
        /// <returns>RecUpDownLoad.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecUpDownLoad RecFileDownLoad(Interface.IConnect conMode, string sourcePath, string targetPath, string mode, string pwd)
        {
            return new RemoteFileDownloadHandle().FileDownLoad(conMode, sourcePath, targetPath, mode, pwd);
        }

        /// <summary>
        /// Ups the load process default.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="current">The current.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpLoadProcessDefault(object sender, int current)
        {
        }

        /// <summary>
        /// Receives the file up load.
        /// </summary>
        /// <param name="conMode">The con mode.</param>
        /// <param name="targetPath">The target path.</param>
        /// <param name="pwd">The password.</param>
        /// <param name="encryptPwd">The encrypt password.</param>
        /// <returns>RecUpDownLoad.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecUpDownLoad RecFileUpLoad(Interface.IConnect conMode, string targetPath, string pwd, string encryptPwd)
        {
            return new FileUpHandler().FileUpLoad(conMode, targetPath, pwd, encryptPwd);
        }
    }
}
