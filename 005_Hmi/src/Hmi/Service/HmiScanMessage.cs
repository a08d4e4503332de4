/*
 * Holds the device facts that a scan reply reports. HmiInfo is filled from the reply's JSON, where
 * ScanMessage wraps it under an HmiInfo key. HmiScanMessage adds the reply's IP and the display
 * strings for each found device.
 */
using Hmi.Core.Tool;
using Newtonsoft.Json;
using System.Net.Sockets;
using Hmi.BaseTool;
using Hmi.Service.Tool;
using System.Net.NetworkInformation;
using System.Management;

namespace Hmi.Service
{
    public class HmiScanMessage : HmiInfo
    {
        /// <summary>IP</summary>
        public string IP { get; set; }

        /// <summary>型号</summary>
        public string DisplayModel { get; set; }

        /// <summary>软硬件版本</summary>
        public string DisplayVersion
        {
            get
            {
                // Built on each read from HardVersion and SoftVersion, e.g. A and B give A/B; a
                // null part becomes empty text.
                return this.HardVersion + "/" + this.SoftVersion;
            }

            // Assignments are discarded, so the value always follows the two version properties.
            set
            {
            }
        }
    }

    public  class ScanMessage
    {
        public HmiInfo HmiInfo { get; set; }
    }
    public class HmiInfo
    {
        public string LocalName//设备名称
        {
            get;
            set;
        }
        public int DeviceType//设备类型
        {
            get ;
            set;
        }
        public int Workmode//工作模式
        {
            get;
            set;
        }
        public string DeviceID//设备唯一ID
        {
            get;
            set;
        }
        public string HardVersion
        {
            get;
            set;
        }
        public string SoftVersion
        {
            get;
            set;
        }


        public string ICCID
        {
            get;
            set;
        }
    }
}
