/*
 * Collects the constants for remote download: a binding port, a header length, protocol version
 * and marker bytes, an exception function code and a per-package size limit.
 */
using Hmi.Core;
using Hmi.Link;
using System;
using System.Runtime.InteropServices;

namespace Hmi.Download.Unit
{
    public class RemoteV1Unit
    {


        public const int RemoteDownloadBindingPort = 1197;
        public static readonly int MbapLength = 10;
        public static readonly byte Version = 1;//协议版本
        public static readonly byte ProtoMark = (byte)DeviceProtocolType.NETWORK_PARAMS;//协议标示
        public static readonly ushort DownloadCommandNumber = (ushort)DeviceCmgr.DeviceNetConnect;//下载命令编号
        public const byte ExceptionFunctionCode = 0xF0;

        /// <summary>
        /// 1024 * 200 = 204,800 bytes, so a 1,048,576-byte file splits into five full packages plus
        /// one of 24,576 bytes.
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
