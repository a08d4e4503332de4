/*
 * Device lists come from the DAO sorted by ID, with PrjDev.LocalDev() inserted at the front when
 * the caller wants the local device and the project stores none. Register lookups first resolve
 * the project device, then read the registers of its library id (DbID) through regCache. Devices
 * of the same type therefore share one cached list, which stays until RefreshDevRegCache clears
 * it. When a device or register is not found, the lookups give null, an empty list or string, 0 or
 * -1.
 */
using Hmi.Project.DAO;
using Hmi.Project.Enums;
using Hmi.Project.Modules;
using Hmi.Project.Modules.FormDisplayUnit;
using Hmi.Project.Var;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Hmi.Project.Control
{
    /// <summary>
    /// The project's devices (over ProjectDeviceDAO) and their registers (from hmi.db). Device id 0
    /// is the local HMI device.
    /// </summary>
    public class ProjectDeviceControl
    {
        private ProjectDeviceDAO ProjectDeviceDAO { get; set; }

        /// <summary>
        /// dev_regs rows per device database id
        /// </summary>
        private readonly Dictionary<int, List<OuterDeviceRegInfo>> regCache = new Dictionary<int, List<OuterDeviceRegInfo>>();

        public ProjectDeviceControl(HMIProject hMIProject)
        {
            // Only the DAO over the project's projectDevice is kept, not the project itself.
            ProjectDeviceDAO = new ProjectDeviceDAO(hMIProject.projectDevice);
        }

        #region 设备
        public List<PrjDev> GetAllPrjPointDevices(bool includeLocal = true)
        {
            // Sorted and copied into a new list on each call, so callers may reorder or filter it
            // without touching the DAO's dictionary.
            var devs = ProjectDeviceDAO.Devs().Values.OrderBy(t => t.ID).ToList();
            // The local device is added only on request and only if no stored device has ID 0, so
            // it never appears twice; e.g. stored devices 3 and 1 give [local, 1, 3].
            if (includeLocal && !devs.Any(t => t.ID == 0))
            {
                devs.Insert(0, PrjDev.LocalDev());
            }
            return devs;
        }

        /// <summary>
        /// 除 CodeSys 与 OPC UA 服务器设备之外的设备
        /// </summary>
        public List<PrjDev> GetAllPrjPointDevicesNormal()
        {
            // Starts from the list that includes the local device, through the default
            // includeLocal = true.
            return GetAllPrjPointDevices().Where(t => !t.IsCodeSysDevice && !t.IsOpcuaServerDevice).ToList();
        }

        public List<PrjDev> GetAllCodeSysDevices()
        {
            // These filters pass false, so no PrjDev.LocalDev() is inserted; a stored device with
            // ID 0 still takes part.
            return GetAllPrjPointDevices(false).Where(t => t.IsCodeSysDevice).ToList();
        }

        public List<PrjDev> GetAllOpcuaServerDevices()
        {
            return GetAllPrjPointDevices(false).Where(t => t.IsOpcuaServerDevice).ToList();
        }

        public List<PrjDev> GetAllUserFreeDevices()
        {
            return GetAllPrjPointDevices(false).Where(t => t.IsUserFree).ToList();
        }

        public bool IsContainUserFreeDevice()
        {
            return GetAllUserFreeDevices().Count > 0;
        }

        public PrjDev GetPrjPointById(int devid)
        {
            // Id 0 falls back to PrjDev.LocalDev() when the project does not store that device.
            // Other ids return whatever the DAO gives.
            if (devid == 0)
            {
                return ProjectDeviceDAO.GetDevById(0) ?? PrjDev.LocalDev();
            }
            return ProjectDeviceDAO.GetDevById(devid);
        }

        public PrjDev GetPrjDevByName(string name)
        {
            // The name match is exact and case-sensitive. With duplicate names the first in ID
            // order wins, the local device first.
            return GetAllPrjPointDevices().Find(t => t.DevName == name);
        }

        /// <summary>
        /// 设备库中编号为 dbId 的设备在工程中的各个实例
        /// </summary>
        public List<PrjDev> GetPrjDevs(int dbId)
        {
            // Several project devices can share one library device, hence a list. It is empty when
            // no device uses dbId.
            return GetAllPrjPointDevices().Where(t => t.DbID == dbId).ToList();
        }

        public LocalNetParam GetNetParam()
        {
            return ProjectDeviceDAO.GetNetParam();
        }

        public void SetNetParam(LocalNetParam param)
        {
            ProjectDeviceDAO.SetNetParam(param);
        }
        #endregion

        #region 寄存器
        public void RefreshDevRegCache()
        {
            // Call this after the register data changes; each id is loaded again on its next
            // lookup. Lists handed out earlier are not affected.
            regCache.Clear();
        }

        private List<OuterDeviceRegInfo> GetRegsByDbId(int dbId)
        {
            List<OuterDeviceRegInfo> regs;
            if (!regCache.TryGetValue(dbId, out regs))
            {
                // Each cache miss opens a ProjectDataBase, with the id passed as a short. A null
                // result is cached as an empty list, so that id is not queried again.
                regs = new ProjectDataBase().GetOuterDeviceRegInfos((short)dbId) ?? new List<OuterDeviceRegInfo>();
                regCache[dbId] = regs;
            }
            return regs;
        }

        /// <summary>
        /// 工程设备 devId 的所有寄存器
        /// </summary>
        public List<OuterDeviceRegInfo> GetRegs(short devId)
        {
            // devId 0 resolves to the local device, so its registers come from the local device's
            // DbID.
            var dev = GetPrjPointById(devId);
            return dev == null ? new List<OuterDeviceRegInfo>() : GetRegsByDbId(dev.DbID);
        }

        public OuterDeviceRegInfo GetReg(int devId, int regType)
        {
            // Matches the register id Rid against regType; devId is narrowed to short for GetRegs.
            return GetRegs((short)devId).Find(t => t.Rid == regType);
        }

        public OuterDeviceRegInfo GetReg(string devName, string regName)
        {
            var dev = GetPrjDevByName(devName);
            // Resolves the device by name first, so with duplicate names the lowest ID is used.
            // The register name match is exact.
            return dev == null ? null : GetRegsByDbId(dev.DbID).Find(t => t.RegName == regName);
        }

        /// <summary>
        /// 设备库中编号为 dbId 的设备上名为 regName 的寄存器类型；没有时为 -1
        /// </summary>
        public short GetRegType(short dbId, string regName)
        {
            var reg = GetRegsByDbId(dbId).Find(t => t.RegName == regName);
            return reg == null ? (short)-1 : (short)reg.Rid;
        }

        public short GetRegDataType(int devId, int regType)
        {
            var dev = GetPrjPointById(devId);
            // Unlike the other lookups, this asks the database on each call instead of using
            // regCache. It returns 0 for an unknown device.
            return dev == null ? (short)0 : (short)new ProjectDataBase().GetRegDataType(dev.DbID, regType);
        }

        public string GetRegName(int devDbId, int regType)
        {
            var reg = GetRegsByDbId(devDbId).Find(t => t.Rid == regType);
            return reg == null ? string.Empty : reg.RegName;
        }

        public string GetRegName(DataVarInfo varInfo)
        {
            // Takes the variable's project device id, not a library id as the overload above does.
            var reg = varInfo == null ? null : GetReg(varInfo.DevId, varInfo.RegType);
            return reg == null ? string.Empty : reg.RegName;
        }

        /// <summary>
        /// 地址的进制：0 十进制，1 八进制，2 十六进制
        /// </summary>
        public int GetAddrBase(int devId, int regType, bool isSlave)
        {
            var reg = GetReg(devId, regType);
            if (reg == null) return 0;
            // Slave addressing has its own base number. An unknown register reads as decimal (0).
            return isSlave ? reg.SlaveAddrBaseNum : reg.AddrBaseNum;
        }

        public long GetMaxAddr(int devId, int regType)
        {
            var reg = GetReg(devId, regType);
            // 0 when the register is unknown; otherwise the limit comes from the register row's
            // GetAddrMax.
            return reg == null ? 0 : reg.GetAddrMax();
        }

        /// <summary>
        /// 变量的数值类型：按数据类型取位数，按格式取 BCD/十六进制/有符号/无符号/浮点
        /// </summary>
        public DigitalTypes GetDigitalTypes(DataVarInfo varInfo)
        {
            // A null variable counts as an unsigned 16-bit value.
            if (varInfo == null) return DigitalTypes.Unsigned_16Bit;
            var type = (VarDataTypes)varInfo.DataType;
            // Size index 0 byte, 1 word, 2 double word, 3 quad word. Flags are tested from widest
            // to narrowest, so a type with several of them takes the widest; Bit or no size flag
            // counts as a word. E.g. DWord|Float (8|1024) gives 2.
            int size = type.HasFlag(VarDataTypes.DDWord) ? 3 : type.HasFlag(VarDataTypes.DWord) ? 2 : type.HasFlag(VarDataTypes.Byte) ? 0 : 1;
            var fmt = (DigitalFmts)varInfo.DataFmt;
            if (fmt == DigitalFmts.Float)
            {
                // Only a DDWord size gives the 64-bit float; every other size gives 32-bit.
                return size == 3 ? DigitalTypes.Float_64Bit : DigitalTypes.Float_32Bit;
            }
            // A format number outside DigitalFmts falls back to Unsigned.
            if (!Enum.IsDefined(typeof(DigitalFmts), fmt)) fmt = DigitalFmts.Unsigned;
            // DigitalTypes is laid out four sizes per format, so the result is format × 4 + size;
            // e.g. a format of value 1 with a DWord type gives 1×4+2 = 6.
            return (DigitalTypes)((int)fmt * 4 + size);
        }

        /// <summary>
        /// 变量的显示名：用了标签时为标签名，否则为 "设备名:寄存器地址"，地址按寄存器的进制写
        /// </summary>
        public string GetVarName(DataVarInfo varInfo)
        {
            if (varInfo == null) return string.Empty;
            // The label name is used only when a label is in use and its name is not empty;
            // otherwise the address form is built.
            if (varInfo.UsedLabelType != LabelUsedType.NoUsedLabel && !string.IsNullOrEmpty(varInfo.UsedLabelName))
            {
                return varInfo.UsedLabelName;
            }
            var dev = GetPrjPointById(varInfo.DevId);
            var reg = GetReg(varInfo.DevId, varInfo.RegType);
            string addr;
            // Only the register's master base is used here, never the slave base. 1 writes octal,
            // 2 upper-case hex, anything else decimal; e.g. address 255 with base 2 gives "FF".
            switch (reg == null ? 0 : reg.AddrBaseNum)
            {
                case 1: addr = Convert.ToString(varInfo.Addr, 8); break;
                case 2: addr = Convert.ToString(varInfo.Addr, 16).ToUpper(); break;
                default: addr = varInfo.Addr.ToString(); break;
            }
            // A missing device or register drops only its part; e.g. device Dev1, register D,
            // address 100 gives "Dev1:D100", and an unknown register gives "Dev1:100".
            return (dev == null ? string.Empty : dev.DevName + ":") + (reg == null ? string.Empty : reg.RegName) + addr;
        }
        #endregion
    }
}
