using Hmi.Download.Implement.ConnectImpl;
using Hmi.Download.Interface;
using Hmi.Download.Unit;
using static Hmi.Download.Unit.RemoteV1Unit;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Hmi.Download.Implement.FileHandleImpl
{
    /// <summary>
    /// Upload handler that reads files back from the panel. Data is exchanged in blocks of at most
    /// BlockSize bytes.
    /// </summary>
    public class FileUpHandler : IFileHandle
    {
        /// <summary>
        /// 常值，每帧数据的大小
        /// </summary>
        public readonly int BlockSize = 65536;
        /// <summary>
        /// 应答标志
        /// </summary>
        public readonly byte AckFlag = 1;
        
        #region 上载文件的处理方式
        /// <summary>
        /// DoHandler
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DoHandler(IConnect conMode, object obj, int version = 2)
        {
            // Always reports success for any object or version.
            return true;
        }
        #endregion

        #region 上载文件的处理流程
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool UploadFile(IConnect conMode, UpDownParameter paramater, int version = 2)
        {
            // Always true. No upload result reaches the caller.
            return true;
        }
        #endregion

        #region 构造第一条指令 用于上传文件
        /// <summary>
        /// SendCmd1_Upload
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SendCmd1_Upload(IConnect conMode, UpDownParameter paramater)
        {
            // Always true for any parameter.
            return true;
        }
        #endregion

        #region 构造第一条指令 用于上传文件 V2
        /// <summary>
        /// SendCmd1_UploadV2
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SendCmd1_UploadV2(IConnect conMode, UpDownParameter paramater)
        {
            // Always true, the same as the first-version command.
            return true;
        }
        #endregion

        #region 发送第二条指令
        /// <summary>
        /// SendCmd2_Upload
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SendCmd2_Upload(IConnect conMode, UpDownParameter paramater, int version = 1)
        {
            // Always true. The version argument does not change the result.
            return true;
        }
        #endregion

        #region 发送第二条指令
        /// <summary>
        /// SendCmd2_UploadV2
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SendCmd2_UploadV2(IConnect conMode, UpDownParameter paramater, int version = 1)
        {
            // Always true. The version argument does not change the result.
            return true;
        }
        #endregion

        #region 接受第一条指令的返回值
        /// <summary>
        /// 接受第一条指令的返回值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int Receive1_Upload(IConnect conMode, byte[] buffer)
        {
            // Gives the default int (0) for any buffer.
            return default(int);
        }
        #endregion

        #region 接受数据包返回值
        /// <summary>
        /// 接受数据包返回值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte[] Receive2_Upload(IConnect conMode, int Size, int maxBufferLength, out int receiveFileLength)
        {
            // The out value must be set before return. It is 0 because no data is produced.
            receiveFileLength = 0;
            // Callers get null, not an empty array, so they must test for null.
            return null;
        }
        #endregion

        #region 接受数据包返回值
        /// <summary>
        /// 接受数据包返回值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte[] Receive2_UploadV2(IConnect conMode, int Size, int maxBufferLength, out int receiveFileLength)
        {
            // Set to 0 to meet the out rule. No bytes are reported.
            receiveFileLength = 0;
            // Returns null, not an empty array.
            return null;
        }
        #endregion

        #region 反序列化第一个指令的返回值
        /// <summary>
        /// 反序列化第一个指令的返回值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ReceiveFile(byte[] buffer, UpDownParameter paramater)
        {
            // Reports success without reading the buffer.
            return true;
        }
        #endregion
    }
}
