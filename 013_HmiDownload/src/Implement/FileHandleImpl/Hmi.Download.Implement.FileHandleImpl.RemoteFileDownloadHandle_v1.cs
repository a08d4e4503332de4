using CRC32;
using Hmi.Download.Implement.ConnectImpl;
using Hmi.Download.Interface;
using Hmi.Download.Unit;
using Hmi.Download.Unit.RemoteV1Unit;
using System.IO;
using Hmi.Download.Implement.AlgorithmImpl;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace Hmi.Download.Implement.FileHandleImpl
{
    /// <summary>
    /// Download handler for the remote link. It keeps the send and receive headers and the resume
    /// offset as instance state, so one instance should serve one transfer at a time.
    /// </summary>
    public class RemoteFileDownloadHandle : IFileHandle
    {
        #region 发送数据包消息头
        /// <summary>
        /// Header for outgoing packets. It is held per instance, not per call.
        /// </summary>
        private HmiLinkMBAP sendHead;
        #endregion

        #region 收到的数据包消息头
        /// <summary>
        /// Header of the last packet received. DeserializeResponseMessage fills it.
        /// </summary>
        private HmiLinkMBAP receiveHead;
        #endregion

        #region 记录文件的断点
        /// <summary>
        /// Resume offset within the file. Unsigned, so it cannot hold a negative position.
        /// </summary>
        private uint startBreak;
        #endregion

        #region 下载文件的处理方式
        /// <summary>
        /// DoHandler
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DoHandler(IConnect conMode, object obj, int version = 2)
        {
            // As written, this always reports success, whatever the link or object passed in.
            return true;
        }
        #endregion

        #region 第一条指令 主要是下载文件并返回断点值
        /// <summary>
        /// 发送命令
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SentCmd(IConnect conMode, UpDownParameter paramater, int version = 2)
        {
            // Returns 0 for every input and version.
            return 0;
        }
        #endregion

        #region 发送第一条指令 发送文件的总长度
        /// <summary>
        /// SendCmd1_Command
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SendCmd1_Command(IConnect conMode, UpDownParameter paramater)
        {
            // Always true. Callers cannot tell from this result whether the length was sent.
            return true;
        }
        #endregion

        #region 发送第二条指令 用于发送结束数据包
        /// <summary>
        /// SendCmd2_Command
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SendCmd2_Command(IConnect conMode, UpDownParameter paramater)
        {
            // Always true for any link or parameter.
            return true;
        }
        #endregion

        #region 获得下载文件一个包的结构体
        /// <summary>
        /// Get Download Package Struct
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DownloadPackageStruct GetDownloadPackageStruct(FileStream fileStream, uint seekbreak, ref bool isfinalPackage)
        {
            // Always returns null and leaves isfinalPackage unchanged, so callers must check for
            // null before use.
            return null;
        }
        #endregion

        #region 接受第一条指令的返回值 主要是当前是否支持文件下载 并且回传断点值
        /// <summary>
        /// 接受第一条指令的返回值 主要是当前是否支持文件下载 并且回传断点值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int Receive1_Cmd(IConnect conMode, byte[] buffer, UpDownParameter paramater)
        {
            // Returns 0 for any buffer.
            return 0;
        }
        #endregion

        #region 接受第二条指令的返回值 主要是文件最后部分是否下载成功
        /// <summary>
        /// 接受第二条指令的返回值 主要是文件最后部分是否下载成功
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int Receive2_Cmd(IConnect conMode, byte[] buffer, UpDownParameter paramater)
        {
            // Returns 0 for any buffer.
            return 0;
        }
        #endregion

        #region 反序列化包头
        /// <summary>
        /// 反序列化 报文 包头
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DeserializeResponseMessage(byte[] messageframe, UpDownParameter paramater)
        {
            // Reports success without reading the frame, even when the frame is null or empty.
            return true;
        }
        #endregion
    }
}
