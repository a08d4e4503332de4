/*
 * An IFileHandle in command mode for upload and download. It has a public DoHandler and SentCmd,
 * plus private steps for sending two commands and receiving their replies. As shown, DoHandler and
 * the send steps return true while SentCmd and the receive steps return 0, without using the
 * connection or the parameters.
 */
using Hmi.Download.Implement.ConnectImpl;
using Hmi.Download.Interface;
using Hmi.Download.Unit;
using static Hmi.Download.Unit.RemoteV1Unit;
using System.Windows.Forms;
using DotNet.Utilities;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;

namespace Hmi.Download.Implement.FileHandleImpl
{
    /// <summary>
    /// command mode for all upload/download methods
    /// </summary>
    internal class CmdHandler : IFileHandle
    {
        #region 下载文件的处理方式
        /// <summary>
        /// DoHandler
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DoHandler(IConnect conMode, object obj, int version = 2)
        {
            // Returns true for any connection and object, and does not cast obj, so a wrong
            // parameter type raises no error here.
            return true;
        }
        #endregion

        #region 第一条指令 下载文件
        /// <summary>
        /// 发送命令
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SentCmd(IConnect conMode, UpDownParameter paramater, int version = 2)
        {
            // Returns 0 for any input. Callers that compare the result against a LocalV1Unit code
            // get whichever code has the value 0.
            return 0;
        }
        #endregion

        #region 发送命令 向服务器发送文件名
        /// <summary>
        /// SendCmd1_Command
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SendCmd1_Command(IConnect conMode, UpDownParameter paramater)
        {
            // Returns true without sending anything through conMode.
            return true;
        }
        #endregion

        #region 发送数据包
        /// <summary>
        /// SendCmd2_Command
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SendCmd2_Command(IConnect conMode, UpDownParameter paramater)
        {
            return true;
        }
        #endregion

        #region 接受第一条指令的返回值
        /// <summary>
        /// 接受第一条指令的返回值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int Receive1_Cmd(IConnect conMode, byte[] buffer, UpDownParameter paramater)
        {
            // Returns 0 and leaves buffer as it was.
            return default(int);
        }
        #endregion

        #region 接受数据包返回值
        /// <summary>
        /// 接受数据包返回值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int Receive2_DownLoadFile(IConnect conMode, byte[] buffer)
        {
            return default(int);
        }
        #endregion
    }
}
