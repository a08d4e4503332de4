using Hmi.Download.Implement.ConnectImpl;
using Hmi.Download.Interface;
using Hmi.Download.Unit;
using static Hmi.Download.Unit.RemoteV1Unit;
using System.IO;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Runtime.CompilerServices;

namespace Hmi.Download.Implement.FileHandleImpl
{
    /// <summary>
    /// Download handler for the transport link. The resume offset is kept per instance.
    /// </summary>
    public class TransPortFileDownloadHandle : TransPortBaseHandle
    {
        #region 记录文件的断点
        /// <summary>
        /// Resume offset in the file. Unsigned, so it cannot be negative.
        /// </summary>
        private uint startBreak;
        #endregion

        #region 下载文件的处理方式
        /// <summary>
        /// DoHandler
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool DoHandler(IConnect conMode, object obj, int version = 2)
        {
            // Always reports success for any link or object.
            return true;
        }
        #endregion

        #region 发送消息
        /// <summary>
        /// 发送命令
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int SentCmd(IConnect conMode, UpDownParameter paramater)
        {
            // Returns 0 for any parameter.
            return 0;
        }
        #endregion

        #region 获取一个数据包的数据
        /// <summary>
        /// Get Package Data of Datalink layer(component)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetDownloadPackageData(FileStream fileStream, uint size,ref bool isfinalPackage,ref CommonProUnit package)
        {
        }
        #endregion
    }
}
