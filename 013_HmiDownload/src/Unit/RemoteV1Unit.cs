using Hmi.Core;
using Hmi.Link;
using System;
using System.Runtime.InteropServices;

namespace Hmi.Download.Unit
{
    public class RemoteV1Unit
    {
        /// <summary>
        /// Has no StructLayout attribute, so it is not packed. Marshalled, it would be padded and
        /// would not match the 10-byte MbapLength, so the header has to be written field by field.
        /// </summary>
        public struct HmiLinkMBAP
        {
            public ushort TransactionId;
            public byte ProtocolVersion;
            public byte ProtoMark;
            public ushort CommandNumber;
            public uint ByteLength;
        }

        public class DownloadFunctionCodes
        {
            public const byte PasswordVerificationCode = 0x1;
            public const byte GetVersionCode = 0x2;
            public const byte GetModelCode = 0x3;
            public const byte DownloadInitCode = 0x0A;
            public const byte DownloadCode = 0x0B;
            public const byte RequestUploadCode = 0x04;
            public const byte UploadPasswdCode = 0x05;
            public const byte AllowUploadCode = 0x06;
            public const byte RebootCode = 0x07;
        }

        /// <summary>
        /// 16 + 4 + 2 + 2 gives 24 bytes. The char[] is marshalled as ANSI bytes by default, so 16
        /// chars fill 16 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DownloadInitReqStruct
        {
            /// <summary>
            /// 文本md5
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public char[] FileMd5;
            /// <summary>
            /// 文件大小
            /// </summary>
            [MarshalAs(UnmanagedType.U4)]
            public uint TotalSize;
            /// <summary>
            /// 传输类型
            /// </summary>
            [MarshalAs(UnmanagedType.U2)]
            public ushort DownloadType;
            /// <summary>
            /// 包中间时间间隔
            /// </summary>
            [MarshalAs(UnmanagedType.U2)]
            public ushort PackResponseInterval;
        }
        /// <summary>
        /// 2 + 16 + 4 gives 22 bytes. BreakPoint is where a resumed transfer picks up.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DownloadInitResponseStruct
        {
            /// <summary>
            /// 0 false,1true
            /// </summary>
            [MarshalAs(UnmanagedType.U2)]
            public ushort IsReady;

            /// <summary>
            /// 起始md5，用来做断点续联
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public char[] FileMd5;
            /// <summary>
            /// 断点
            /// </summary>
            [MarshalAs(UnmanagedType.U4)]
            public uint BreakPoint;
        }
        /// <summary>
        /// LPArray marshals as a pointer rather than inline data, so this struct cannot be
        /// marshalled as a block that includes its payload.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DownloadPackageStruct
        {
            /// <summary>
            /// 起始位置
            /// </summary>
            [MarshalAs(UnmanagedType.U4)]
            public uint StartPosition;
            /// <summary>
            /// 大小
            /// </summary>
            [MarshalAs(UnmanagedType.LPArray, SizeConst = (int)DownLoadSinglePackageSize)]
            public byte[] Data;
        }
        /// <summary>
        /// 1 + 2 gives 3 bytes, with ErrorCode unaligned.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DownloadResponseStruct
        {
            /// <summary>
            /// 成功标记
            /// </summary>
            [MarshalAs(UnmanagedType.U1)]
            public byte IsSuccess;
            /// <summary>
            /// 数据为什么时，错误代码
            /// </summary>
            [MarshalAs(UnmanagedType.U2)]
            public ushort ErrorCode;
        }
        public const int RemoteDownloadBindingPort = 1197;
        /// <summary>
        /// 2 + 1 + 1 + 2 + 4 gives 10 bytes, matching the HmiLinkMBAP fields.
        /// </summary>
        public static readonly int MbapLength = 10;
        public static readonly byte Version = 1;//协议版本
        public static readonly byte ProtoMark = (byte)DeviceProtocolType.NETWORK_PARAMS;//协议标示
        public static readonly ushort DownloadCommandNumber = (ushort)DeviceCmgr.DeviceNetConnect;//下载命令编号
        public const byte ExceptionFunctionCode = 0xF0;

        /// <summary>
        /// 1024 * 200 gives 204800 bytes per package. A 1,000,000-byte file then takes 5 packages,
        /// the last one carrying 180800 bytes.
        /// </summary>
        public const uint DownLoadSinglePackageSize = 1024 * 200;
        /// <summary>
        /// 返回计算包之间响应时间
        /// </summary>
        /// <param name="totalsize">总大小</param>
        /// <param name="PackageCount">总的包数量</param>
        public static ushort CaculatePackageInterval(uint totalsize, uint PackageCount)
        {
            return 0;
        }
        public static ushort CaculatePackageInterval(uint totalsize)
        {
            return 0;
        }
    }
}
