/*
 * Downloads a local file to the panel over the remote link, leaving the protocol to the
 * RemoteDownloadClient held by RemoteV1Impl. DoHandler casts the parameter and turns SentCmd's
 * code into a bool by comparing it with LocalV1Unit.Success.DownloadSuccess. SentCmd opens the
 * source file and sends its MD5 and length through InitLower. It stops with
 * DownloadReceiveCmd1Fail unless the panel reports ready; otherwise DownloadFile sends the file
 * from the returned break point at the returned interval. Separately, GetDownloadPackageStruct
 * cuts one package of at most DownLoadSinglePackageSize bytes from a given offset.
 */
using Hmi.Download.Implement.ConnectImpl;
using Hmi.Download.Interface;
using Hmi.Download.Unit;
using static Hmi.Download.Unit.RemoteV1Unit;
using Hmi.Link.Units;
using Hmi.Link.RemoteDownload;
using Hmi.Link.RemoteDownload.Messages;
using System.IO;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace Hmi.Download.Implement.FileHandleImpl
{
    public class RemoteFileDownloadHandle : IFileHandle
    {
        #region 发送数据包消息头
        private HmiLinkMBAP sendHead;
        #endregion

        #region 收到的数据包消息头
        private HmiLinkMBAP receiveHead;
        #endregion

        #region 记录文件的断点
        /// <summary>
        /// Break point from the last init reply, the byte offset where sending resumes. It stays on
        /// the instance after SentCmd returns.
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
            // Throws InvalidCastException if obj is not an UpDownParameter. Only the
            // DownloadSuccess code maps to true.
            return SentCmd(conMode, (UpDownParameter)obj, version) == (int)LocalV1Unit.Success.DownloadSuccess;
        }
        #endregion

        #region 第一条指令 主要是下载文件并返回断点值
        /// <summary>
        /// 发送命令
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SentCmd(IConnect conMode, UpDownParameter paramater, int version = 2)
        {
            // The remote link's download client sends the init request (file MD5 and size), and the panel
            // answers with the break point from which the packages then go.
            RemoteDownloadClient client = ((RemoteV1Impl)conMode)._downloadClient;
            // The file stays open for the whole transfer, and the using block closes it even when
            // InitLower or DownloadFile throws. A missing SourcePath throws FileNotFoundException
            // here.
            using (FileStream fileStream = File.OpenRead(paramater.SourcePath))
            {
                int interval;
                // The MD5 is computed from the path, which reads the file separately from
                // fileStream. interval is an out value that is passed unchanged to DownloadFile.
                DownloadInitResponse response = client.InitLower(BaseTool.MD5Helper.MD5Sum(paramater.SourcePath), (uint)fileStream.Length, out interval);
                // Any IsReady value other than 1 aborts before any file data is sent.
                if (response.Response.IsReady != 1)
                {
                    return (int)LocalV1Unit.Error.DownloadReceiveCmd1Fail;
                }
                startBreak = response.Response.BreakPoint;
                // Sends from startBreak, so the panel receives only the part after its reported
                // break point.
                client.DownloadFile(fileStream, (int)startBreak, interval, null);
            }
            // Exceptions from DownloadFile propagate, so reaching this line means DownloadFile
            // returned normally.
            return (int)LocalV1Unit.Success.DownloadSuccess;
        }
        #endregion

        #region 发送第一条指令 发送文件的总长度
        /// <summary>
        /// SendCmd1_Command
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SendCmd1_Command(IConnect conMode, UpDownParameter paramater)
        {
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
            // For example, with a package size of 4096, a 10000-byte file and seekbreak 8192, size
            // is 1808 and the package is the final one. A seekbreak past the end makes size
            // negative, and the array allocation throws.
            int size = (int)System.Math.Min(DownLoadSinglePackageSize, fileStream.Length - seekbreak);
            DownloadPackageStruct package = new DownloadPackageStruct { StartPosition = seekbreak, Data = new byte[size] };
            fileStream.Seek(seekbreak, SeekOrigin.Begin);
            fileStream.Read(package.Data, 0, size);
            // The package counts as final once it reaches the end of the file, including when it
            // ends exactly on the file length.
            isfinalPackage = seekbreak + size >= fileStream.Length;
            return package;
        }
        #endregion

        #region 接受第一条指令的返回值 主要是当前是否支持文件下载 并且回传断点值
        /// <summary>
        /// 接受第一条指令的返回值 主要是当前是否支持文件下载 并且回传断点值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int Receive1_Cmd(IConnect conMode, byte[] buffer, UpDownParameter paramater)
        {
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
            return true;
        }
        #endregion
    }
}
