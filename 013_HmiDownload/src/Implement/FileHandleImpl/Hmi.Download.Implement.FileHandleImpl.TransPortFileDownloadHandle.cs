/*
 * Downloads a local file to the panel through the request and reply helpers of
 * TransPortBaseHandle, namely DoRetry and NewUnit. SentCmd reads the whole file and sends a
 * PreDownLoad unit whose content is a FileLev2 header with size, CRC-32, decompress mode, target
 * path and password. It reads a RecNew reply carrying the break point. It then sends DownLoad
 * units of at most DownLoadSinglePackageSize bytes from that point, each with its package index
 * and the total count, requires COMM_FILE_OK for each, and finishes with an EndDownLoad unit. Each
 * failing stage returns its own LocalV1Unit.Error value, and DoHandler reduces the result to a
 * bool.
 */
using Hmi.Download.Implement.ConnectImpl;
using Hmi.Download.Interface;
using Hmi.Download.Unit;
using static Hmi.Download.Unit.RemoteV1Unit;
using static Hmi.Download.Unit.LocalV1Unit;
using Force.Crc32;
using System.IO;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Runtime.CompilerServices;

namespace Hmi.Download.Implement.FileHandleImpl
{
    public class TransPortFileDownloadHandle : TransPortBaseHandle
    {
        #region 记录文件的断点
        private uint startBreak;
        #endregion

        #region 下载文件的处理方式
        /// <summary>
        /// DoHandler
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool DoHandler(IConnect conMode, object obj, int version = 2)
        {
            return SentCmd(conMode, (UpDownParameter)obj) == (int)Error.OK;
        }
        #endregion

        #region 发送消息
        /// <summary>
        /// 发送命令
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int SentCmd(IConnect conMode, UpDownParameter paramater)
        {
            // The file's size and CRC go first (FileLev2); the panel answers (RecNew) with the break
            // point to go on from, then takes the packages and checks the whole file at the end.
            byte[] data = File.ReadAllBytes(paramater.SourcePath);
            int mode;
            // A DecompressMode that is null or not an integer leaves mode at 0.
            int.TryParse(paramater.DecompressMode, out mode);
            // When TargetPath is empty, the panel path is the source file name alone; for example,
            // a source of proj\a.bin gives a.bin.
            FileLev2 head = new FileLev2
            {
                cstart = ConstConfig.FrameStart,
                op = (byte)TransCommand.DownLoad,
                size = (uint)data.Length,
                crc32 = Crc32Algorithm.Compute(data),
                mode = mode,
                path = string.IsNullOrEmpty(paramater.TargetPath) ? Path.GetFileName(paramater.SourcePath) : paramater.TargetPath,
                passwd = paramater.PassWord,
                cend = ConstConfig.FrameStart
            };
            CommonProUnit recUnit = new CommonProUnit();
            // A failed exchange here means the panel never received the header, so no package is
            // sent.
            if (DoRetry(conMode, NewUnit(TransCommand.PreDownLoad, paramater.PassWord, Link.Helper.StuctToByte(head)), ref recUnit) != (int)Error.OK)
            {
                return (int)Error.DownloadSendCmd1Fail;
            }
            RecNew rec = Link.Helper.ByteToStruct<RecNew>(recUnit.Content);
            if (rec.code != (byte)ReceiveCode.COMM_FILE_OK)
            {
                return (int)Error.DownloadReceiveCmd1Fail;
            }
            startBreak = rec.breakpoint;
            // Ceiling division: 10000 bytes at 4096 per package gives 3 packages. An empty file
            // gives 0 here, yet the loop below still sends one empty package.
            uint total = (uint)((data.Length + DownLoadSinglePackageSize - 1) / DownLoadSinglePackageSize);
            using (FileStream fileStream = File.OpenRead(paramater.SourcePath))
            {
                // Resumes at the panel's break point. An offset that is not on a package boundary
                // still gets index Position / size; for example, 5000 with 4096 gives index 1.
                fileStream.Seek(startBreak, SeekOrigin.Begin);
                bool isfinalPackage = false;
                while (!isfinalPackage)
                {
                    // The index is taken before the read advances Position.
                    CommonProUnit package = NewUnit(TransCommand.DownLoad, paramater.PassWord, null, (uint)(fileStream.Position / DownLoadSinglePackageSize), total);
                    GetDownloadPackageData(fileStream, DownLoadSinglePackageSize, ref isfinalPackage, ref package);
                    // Either a failed exchange or a reply code other than COMM_FILE_OK stops the
                    // transfer, and EndDownLoad is then not sent.
                    if (DoRetry(conMode, package, ref recUnit) != (int)Error.OK || Link.Helper.ByteToStruct<Rec>(recUnit.Content).code != (byte)ReceiveCode.COMM_FILE_OK)
                    {
                        return (int)Error.DownloadFileFail;
                    }
                }
            }
            // The result is Error.OK only when EndDownLoad is answered with COMM_FILE_OK; anything
            // else gives Error.DownloadFail.
            return DoRetry(conMode, NewUnit(TransCommand.EndDownLoad, paramater.PassWord, null), ref recUnit) == (int)Error.OK
                && Link.Helper.ByteToStruct<Rec>(recUnit.Content).code == (byte)ReceiveCode.COMM_FILE_OK ? (int)Error.OK : (int)Error.DownloadFail;
        }
        #endregion

        #region 获取一个数据包的数据
        /// <summary>
        /// Get Package Data of Datalink layer(component)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetDownloadPackageData(FileStream fileStream, uint size,ref bool isfinalPackage,ref CommonProUnit package)
        {
            package.Content = new byte[System.Math.Min(size, fileStream.Length - fileStream.Position)];
            fileStream.Read(package.Content, 0, package.Content.Length);
            // The package counts as final once the stream reaches its end, which ends the loop
            // even when a package exactly fills the rest of the file.
            isfinalPackage = fileStream.Position == fileStream.Length;
        }
        #endregion
    }
}
