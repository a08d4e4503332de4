/*
 * Uploads a file from the panel to the local disk over the remote link. DoHandler passes the
 * UpDownParameter to UploadFile, which first sends the MD5 of the upload password through Request
 * and then pulls the file in blocks of up to BlockSize bytes. Each block request names the offset
 * reached so far and the panel path, and each reply carries the total size and a CRC-32 ahead of
 * its data. The blocks are gathered in memory, the CRC-32 of the whole is compared with the last
 * one received, and only on a match is the result written to TargetPath. The fields path and crc32
 * carry state between these calls, so one instance must not run two uploads at the same time.
 */
using Hmi.Download.Implement.ConnectImpl;
using Hmi.Download.Interface;
using Hmi.Download.Unit;
using static Hmi.Download.Unit.RemoteV1Unit;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;
using System;
using System.IO;
using System.Linq;
using System.Text;
using DotNet.Utilities.Extensions;
using Hmi.Link.RemoteDownload;
using Hmi.Link.Units;
using Hmi.Link.Units.Extensions;
using Hmi.Link.Units.Exceptions;

namespace Hmi.Download.Implement.FileHandleImpl
{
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

        /// <summary>
        /// Panel-side file path. UploadFile sets it from SourcePath, turning null into an empty
        /// string, and it is sent with every block request.
        /// </summary>
        private string path;

        /// <summary>
        /// Overwritten by every block reply. After the loop it holds the CRC-32 from the last
        /// reply, and UploadFile checks the assembled data against it.
        /// </summary>
        private uint crc32;

        /// <summary>
        /// One request over the remote link; null when the panel answers with an exception.
        /// </summary>
        private static byte[] Request(IConnect conMode, byte code, byte[] payload)
        {
            // The cast is unchecked: any IConnect other than RemoteV1Impl throws
            // InvalidCastException. _downloadClient must also have been set by an earlier Connect.
            RemoteDownloadClient client = ((RemoteV1Impl)conMode)._downloadClient;
            HmiLinkMessage request = new HmiLinkMessage { FunctionCode = code };
            // The header from Creatmbap, sized to the payload length, is framed together with the
            // function code and the payload into the request message.
            request.Initialize(client.Creatmbap(payload.Length).ToFrame(code, payload));
            try
            {
                return client.DownloadRequest(request).Payload();
            }
            catch (SlaveException)
            {
                // Both callers treat null as failure. Exceptions other than SlaveException, such
                // as socket errors, propagate to the caller.
                return null;
            }
        }
        
        #region 上载文件的处理方式
        /// <summary>
        /// DoHandler
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DoHandler(IConnect conMode, object obj, int version = 2)
        {
            // Throws InvalidCastException if obj is not an UpDownParameter.
            return UploadFile(conMode, (UpDownParameter)obj, version);
        }
        #endregion

        #region 上载文件的处理流程
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool UploadFile(IConnect conMode, UpDownParameter paramater, int version = 2)
        {
            // The upload password first (05), then the file block by block (04); the whole is
            // checked against the panel's CRC-32 and kept at TargetPath.
            path = paramater.SourcePath ?? "";
            // Stops before any block request when the password is refused or the request fails.
            if (!SendCmd1_Upload(conMode, paramater))
            {
                return false;
            }
            MemoryStream file = new MemoryStream();
            int total;
            do
            {
                // Asks for the block that starts at the number of bytes already held. For example,
                // if the panel sends full blocks, a 150000-byte file is requested at offsets 0,
                // 65536 and 131072, and the last reply carries 18928 bytes.
                byte[] block = Receive2_Upload(conMode, (int)file.Length, BlockSize, out total);
                // Fails on an error reply. It also fails on an empty block while bytes are still
                // due, which would otherwise loop for ever. When total is 0, an empty block passes
                // and the loop ends with an empty file.
                if (block == null || (block.Length == 0 && total > file.Length))
                {
                    return false;
                }
                file.Write(block, 0, block.Length);
            }
            while (file.Length < total);
            // The CRC is compared before anything is written, so a corrupted transfer leaves
            // TargetPath untouched.
            return Force.Crc32.Crc32Algorithm.Compute(file.ToArray()) == crc32 && ReceiveFile(file.ToArray(), paramater);
        }
        #endregion

        #region 构造第一条指令 用于上传文件
        /// <summary>
        /// SendCmd1_Upload
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SendCmd1_Upload(IConnect conMode, UpDownParameter paramater)
        {
            // Sends the MD5 string of the password as ASCII bytes; a null password is treated as
            // empty.
            byte[] reply = Request(conMode, DownloadFunctionCodes.UploadPasswdCode, Encoding.ASCII.GetBytes((paramater.PassWord ?? "").ToMd5String()));
            // The password counts as accepted only when the reply's first byte is 1. An empty
            // reply counts as a refusal.
            return reply != null && reply.Length > 0 && reply[0] == 1;
        }
        #endregion

        #region 构造第一条指令 用于上传文件 V2
        /// <summary>
        /// SendCmd1_UploadV2
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SendCmd1_UploadV2(IConnect conMode, UpDownParameter paramater)
        {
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
            // Asks for the block at Size (04: start, most bytes, panel path); the answer holds the
            // file's size and CRC-32 before the data.
            receiveFileLength = 0;
            // The payload is the offset and the maximum number of bytes, each as a BitConverter
            // Int32 in host byte order, followed by the UTF-8 path with no length prefix or
            // terminator.
            byte[] reply = Request(conMode, DownloadFunctionCodes.RequestUploadCode, BitConverter.GetBytes(Size).Concat(BitConverter.GetBytes(maxBufferLength)).Concat(Encoding.UTF8.GetBytes(path)).ToArray());
            // A reply shorter than 8 bytes cannot hold the size and CRC header, so it is treated
            // the same as an error reply.
            if (reply == null || reply.Length < 8)
            {
                return null;
            }
            // Every reply repeats the total file size. UploadFile keeps looping until it holds
            // this many bytes.
            receiveFileLength = BitConverter.ToInt32(reply, 0);
            crc32 = BitConverter.ToUInt32(reply, 4);
            // Everything after the 8-byte header is block data, so an 8-byte reply gives an empty
            // block.
            return reply.Skip(8).ToArray();
        }
        #endregion

        #region 接受数据包返回值
        /// <summary>
        /// 接受数据包返回值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte[] Receive2_UploadV2(IConnect conMode, int Size, int maxBufferLength, out int receiveFileLength)
        {
            receiveFileLength = 0;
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
            // Overwrites any existing file at TargetPath. IO errors, such as a missing folder,
            // propagate as exceptions instead of producing a false return.
            File.WriteAllBytes(paramater.TargetPath, buffer);
            return true;
        }
        #endregion
    }
}
