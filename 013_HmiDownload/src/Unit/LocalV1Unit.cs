/*
 * Defines the byte-level vocabulary of a local download exchange. Enums name the command contexts
 * and the numeric result codes, and packed structs describe each fixed-size frame. Every struct
 * except DownSys_Offset uses Pack = 1 sequential layout, so marshaling adds no padding and a
 * frame's size is the plain sum of its fields. Several frames come in pairs with different sizes,
 * such as Rec and RecNew, so both ends must agree on which one is in use.
 */
using Hmi.Core;
using Hmi.Link;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;

namespace Hmi.Download.Unit
{
    public class LocalV1Unit
    {
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DateInfo
        {
            public int Year;
            public int Month;
            public int Day;
            public int Hour;
            public int Minite;
            public int Second;
        }

        /// <summary>
        /// Members take implicit values counting from 0: SyncTime is 0, GetRotation is 16, and
        /// WD_START_HMI through WD_DIAGNOSE_HMI run from 17 to 23. If these numbers are sent or
        /// stored, inserting a member mid-list shifts every later value.
        /// </summary>
        public enum DownLoadCmdContextEnum
        {
            /// <summary>
            /// 同步系统时间
            /// </summary>
            SyncTime,
            /// <summary>
            /// 隐藏参数设置对话框
            /// </summary>
            HideSettings,
            /// <summary>
            /// 显示隐藏参数设置对话框
            /// </summary>
            ShowSettings,
            /// <summary>
            /// 获取可用空间
            /// </summary>
            FreeSpace,
            /// <summary>
            /// 重启动态库
            /// </summary>
            RestartHmi,
            /// <summary>
            /// 停止动态库
            /// </summary>
            StopHmi,
            /// <summary>
            /// 请求上传文件
            /// </summary>
            RequestUpload,
            /// <summary>
            /// 清空配方镜像或者报警镜像
            /// </summary>
            ClrDir,
            /// <summary>
            /// 删除文件命令
            /// </summary>
            DelFile,
            /// <summary>
            /// 设置上传密码
            /// </summary>
            UploadPasswd,
            /// <summary>
            /// 允许上传
            /// </summary>
            AllowUpload,
            /// <summary>
            /// 获取系统版本
            /// </summary>
            GetVersion,
            /// <summary>
            /// 允许设置系统时间
            /// </summary>
            EnableSetTime,
            /// <summary>
            /// 重启嵌入式系统
            /// </summary>
            Reboot,
            /// <summary>
            /// 获取系列
            /// </summary>
            GetSeries,
            /// <summary>
            /// 获取型号
            /// </summary>
            GetModel,
            /// <summary>
            /// 获取方向
            /// </summary>
            GetRotation,
            WD_START_HMI,
            WD_STOP_HMI,
            WD_RESTART_HMI,
            WD_START_SIM,
            WD_START_ANALOGUE,
            WD_STOP_SYSTEM,
            WD_DIAGNOSE_HMI,
        }

        /// <summary>
        /// 接收端返回码
        /// </summary>
        public enum ReceiveCode
        {
            /// <summary>
            /// Values run from 0 to 13 and so fit the single-byte code field of Rec and RecNew; any
            /// new code must stay below 256 to survive that byte.
            /// </summary>
            COMM_FILE_OK = 0,
            COMM_FILE_CHECK_FAIL = 1,
            COMM_FILE_CRC_ERR = 2,
            COMM_FILE_PATH_ERR = 3,
            COMM_FILE_SIZE_ERR = 4,
            COMM_FILE_DISK_IO_ERR = 5,
            COMM_FILE_COMM_CHECK_ERR = 6,
            COMM_FILE_RDY = 7,
            COMM_FILE_EMPTY = 8,
            COMM_FILE_UNKNOWN_OP = 9,
            COMM_FILE_FAIL = 10,
            COMM_FILE_SUBCODE_MISMATCH = 11,
            COMM_FILE_PASSWD_ERR = 12,
            COMM_FILE_DMP_NOTEXIST = 13,
        }

        /// <summary>
        /// 错误码枚举
        /// </summary>
        public enum CmdReciveCode
        {
            /// <summary>
            /// 0
            /// </summary>
            COMM_CMD_OK = 0,
            /// <summary>
            /// 1
            /// </summary>
            COMM_CMD_CHECK_FAIL = 1,
            /// <summary>
            /// 2
            /// </summary>
            COMM_CMD_PASSWD_ERR = 2,
            /// <summary>
            /// 3
            /// </summary>
            COMM_CMD_EXE_FAIL = 3,
            /// <summary>
            /// 4
            /// </summary>
            COMM_CMD_FAIL = 4,
        }

        /// <summary>
        /// 成功消息枚举
        /// </summary>
        public enum Success
        {
            /// <summary>
            /// These are grouped by tens together with Error: uploads use the 10s, downloads the
            /// 20s, and delete and connect results the 30s, with ConnectSuccess at 0.
            /// </summary>
            UploadSuccess = 10,
            DownloadSuccess = 20,
            DeleteSuccess = 30,
            ConnectSuccess = 0,
        }

        /// <summary>
        /// 错误消息枚举
        /// </summary>
        public enum Error
        {
            /// <summary>
            /// Upload failures take 11 to 15 and download failures 21 to 25, matching the success
            /// codes 10 and 20, while the DS_ codes sit apart at 100 to 104.
            /// </summary>
            UploadFail=15,
            UploadFileFail=13,
            UploadSendCmd1Fail=11,
            UploadSendCmd2Fail=12,
            UploadReceiveCmd1Fail = 14,
            DownloadFail=25,
            DownloadFileFail=23,
            DownloadSendCmd1Fail=21,
            DownloadSendCmd2Fail=22,
            DownloadReceiveCmd1Fail = 24,
            ConnectFail=31,
            FileDelFail=32,
            DS_OK=100,
            DS_CommuFail=101,
            DS_SignError=102,
            DS_SignNotMatch=103,
            DS_UnKnown=104,
            /// <summary>
            /// OK aliases DS_OK with the value 100, so a comparison against either name matches,
            /// but converting 100 back to a name may yield either one.
            /// </summary>
            OK=DS_OK
        }





        /// <summary>
        /// The packed size is 4 + 1 + 4 + 4 = 13 bytes, and DownSysLev1 and FileLev1 share this
        /// exact layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CmdLev1
        {
            public uint cstart;
            public byte code;
            public uint data_size;
            public uint cend;
        }

        /// <summary>
        /// The packed size is 4 + 16 + 128 + 32 + 4 = 184 bytes. ByValTStr reserves room for a
        /// terminating null, so cmd carries at most 15 characters and passwd at most 31; longer
        /// strings are truncated when marshaled.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CmdLev2
        {
            public uint cstart;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string cmd;
            /// <summary>
            /// When marshaled, the array must hold exactly 128 bytes, because the marshaler rejects
            /// an embedded array whose length differs from SizeConst.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public byte[] info;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string passwd;
            public uint cend;
        }

        /// <summary>
        /// This frame packs to 4 + 1 + 128 + 4 = 137 bytes. Unlike CmdLev2, info here is a text
        /// field, so its 128 bytes unmarshal as a string cut at the first null.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CmdRec
        {
            public uint cstart;
            public byte code;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst =128)]
            public string info;
            public uint cend;
        }

        public struct DownSys_Offset
        {
            public uint offset1;
            public uint offset2;
            public uint offset3;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DownSysLev1
        {
            public uint cstart;
            public byte code;
            public uint data_size;
            public uint cend;
        }

        /// <summary>
        /// It packs to 1 + 4 + 13 = 18 bytes with no cstart or cend, whereas DownSysLev2Old wraps
        /// the code and size between two uints for 13 bytes. The buffer must be exactly 13 bytes
        /// when marshaled.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DownSysLev2
        {
            public byte downsys_code;
            public uint datablk_size;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
            public byte[] buffer;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DownSysLev2Old
        {
            public uint cstart;
            public byte downsys_code;
            public uint datablk_size;
            public uint cend;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DownSysAck
        {
            public byte downsys_code;
            public byte downsys_ack_code;
            public int datablk_size;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public byte[] ack_datablk;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DownSysAckOld
        {
            public uint cstart;
            public byte downsys_code;
            public byte downsys_ack_code;
            public uint datablk_size;
            public uint cend;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct FileLev1
        {
            public uint cstart;
            public byte code;
            public uint data_size;
            public uint cend;
        }


        //文件命令
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct FileLev2
        {
            public uint cstart;
            public byte op;
            public uint size;
            public uint crc32;
            public int mode;
            /// <summary>
            /// After the terminating null, path holds at most 127 characters and passwd at most 31;
            /// the whole frame packs to 4 + 1 + 4 + 4 + 4 + 128 + 32 + 4 = 181 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string path;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string passwd;
            public uint cend;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Rec
        {
            public uint cstart;
            public byte code;       //error code, enum ReceiveCode
            public uint size;
            public uint crc32;
            public uint cend;
        }

        /// <summary>
        /// This is Rec (17 bytes) plus breakpoint before cend, 21 bytes in all; reading a RecNew
        /// reply as Rec puts breakpoint where cend is expected.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct RecNew
        {
            public uint cstart;
            public byte code;       //error code, enum ReceiveCode
            public uint size;
            public uint crc32;
            public uint breakpoint;
            public uint cend;
        }
    }
}
