/*
 * Describes one register area of a peripheral module: its device and type ids, register name, data
 * type, address range and the number base used to show addresses. GetAddrMax narrows the stored
 * maximum for three registers of device 0, using counts read from the project's system settings.
 * MaxAddrShown then writes that result as text in the base chosen by AddrBaseNum.
 */
using System;
using Hmi.Project.Control;

namespace Hmi.Project.Modules.FormDisplayUnit
{
    /// <summary>
    /// 外围模块寄存器类
    /// </summary>
    public class OuterDeviceRegInfo
    {
        /// <summary>
        /// 服务商ID
        /// </summary>
        public int FDevId { get; set; }
        /// <summary>
        /// 模块类型-见仪表表格类型
        /// </summary>
        public int Rid { get; set; }
        /// <summary>
        /// 寄存器名称-如：LB、LW、SB
        /// </summary>
        public string RegName { get; set; }
        /// <summary>
        /// 寄存器数据类型-如：BOOL、BYTE、WORD
        /// </summary>
        public string DataType { get; set; }
        /// <summary>
        /// 支持的地址类型[标准常数、寄存器间接、指针间接、双指针]
        /// </summary>
        public int SupportedTypes { get; set; }
        /// <summary>
        /// 单一信号值格式
        /// </summary>
        public string Format { get; set; }
        /// <summary>
        /// 寄存器最小地址
        /// </summary>
        public int MinAddr { get; set; }
        /// <summary>
        /// 寄存器最大地址
        /// </summary>
        public long MaxAddr { get; set; }
        /// <summary>
        /// 地址数据表示进制
        /// </summary>
        public int AddrBaseNum { get; set; }
        /// <summary>
        /// 从站地址数据表示进制
        /// </summary>
        public int SlaveAddrBaseNum { get; set; }
        /// <summary>
        /// 获取界面显示的地址最大值
        /// </summary>
        /// <param name="getMaxBySet">根据设置值获取最大值</param>
        public long GetAddrMax(bool getMaxBySet = true)
        {
            // With getMaxBySet false, the stored MaxAddr is returned as is and system settings are
            // not read.
            if (!getMaxBySet)
                return this.MaxAddr;

            long addrmax = MaxAddr;
            // For device 0 the maximum becomes the configured count minus one, unless MaxAddr is
            // already lower. For example, PSWNum 100 with MaxAddr 65535 gives 99, and with MaxAddr
            // 50 it stays 50. A count of 0 gives -1.
            if (FDevId == 0 && Rid == 2 && RegName == "PSW")//通用数据区限制
            {
                // Each branch reads the system settings again through the ProjectControl
                // singleton.
                int pswMaxAddr = ProjectControl.Instance.ProjectSystemSetControl.GetSystemSetUnit().PSWNum - 1;
                addrmax = pswMaxAddr < addrmax ? pswMaxAddr : addrmax;
            }

            if (FDevId == 0 && Rid == 3 && RegName == "PFW")//配方存储区限制
            {
                int pfwMaxAddr = ProjectControl.Instance.ProjectSystemSetControl.GetSystemSetUnit().PFWNum - 1;
                addrmax = pfwMaxAddr < addrmax ? pfwMaxAddr : addrmax;
            }

            // The three conditions test different RegName values, so at most one of them can cap
            // the result.
            if (FDevId == 0 && Rid == 0 && RegName == "PSB")//通用位存储区限制
            {
                int pswMaxAddr = ProjectControl.Instance.ProjectSystemSetControl.GetSystemSetUnit().PSBNum - 1;
                addrmax = pswMaxAddr < addrmax ? pswMaxAddr : addrmax;
            }
            return addrmax;
        }
        /// <summary>
        /// 界面显示的地址最大值
        /// </summary>
        public string MaxAddrShown
        {
            get
            {
                long maxaddr = GetAddrMax();
                // AddrBaseNum 1 gives octal, 2 gives hexadecimal in lowercase, and any other value
                // gives decimal. For example, 255 shows as "377", "ff" or "255".
                if (AddrBaseNum == 1)
                    return System.Convert.ToString(maxaddr, 8);
                else if (AddrBaseNum == 2)
                    return System.Convert.ToString(maxaddr, 16);
                return maxaddr.ToString();
            }
        }
    }
}
