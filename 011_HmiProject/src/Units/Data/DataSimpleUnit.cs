/*
 * Describes one data-sampling group: where and how its records are stored, which channels are
 * read, and when sampling runs (by cycle, by trigger or in a time window). It also sets how a full
 * store is handled and how files are named and exported. Most members are plain settings with
 * defaults. CollectCtrlAddr and ClrAddr look up display names through the project's device control
 * each time they are read. CmpWithOutGroupAndNo compares four storage settings to decide whether
 * two groups match.
 */
using Hmi.Project.Var;
using System;
using System.Collections.Generic;

namespace Hmi.Project.Units.Data
{
    /// <summary>
    /// 一个采样组：存储位置与文件命名、采样的通道
    /// </summary>
    [Serializable]
    public class DataSimpleUnit
    {
        public enum DataSimpleStoreLocation
        {
            Auto = 0,
            ROM = 1,
            SDCard = 2,
            UDisk = 3,
        }

        public int SimpleGroupNo { get; set; }
        /// <summary>
        /// The group name is a number, not text. It starts at -1, the same default as
        /// SimpleChannel.SimpleGroupName.
        /// </summary>
        public int SimpleGroupName { get; set; } = -1;
        public string SimpleGroup { get; set; } = string.Empty;
        public bool IsSave { get; set; } = true;
        /// <summary>
        /// DataSimpleStoreLocation 的值
        /// </summary>
        public int StoreLocation { get; set; } = (int)DataSimpleStoreLocation.ROM;
        public DataVarIdRef StoreLocationReg { get; set; } = new DataVarIdRef();
        /// <summary>
        /// FileLinkMode 的值
        /// </summary>
        public int FileNameMode { get; set; } = 2;
        public DataVarIdRef DynaticFileNameReg { get; set; } = new DataVarIdRef();
        public List<SimpleChannel> ChannelSetLst { get; set; } = new List<SimpleChannel>();
        /// <summary>
        /// 连续地址采样：是则从 ReadAddrVarId 起连续读取各通道
        /// </summary>
        public bool IsContinueAddr { get; set; }
        /// <summary>
        /// The first address of the continuous read when IsContinueAddr is set.
        /// </summary>
        public DataVarIdRef ReadAddrVarId { get; set; } = new DataVarIdRef();

        /// <summary>
        /// 采样变量引用所登记的控件名
        /// </summary>
        public const string DataSimpleUnitCtrlName = "DataSimple";
        public string SimpleDescribe { get; set; } = string.Empty;
        /// <summary>
        /// 0 OFF、1 ON
        /// </summary>
        public int SimpleStyle { get; set; }
        /// <summary>
        /// 0 周期采样、1 触发采样、2 定时采样
        /// </summary>
        public int CollectMode { get; set; }
        /// <summary>
        /// 定时采样的起止时刻（当天的秒数）
        /// </summary>
        public long CollectTimeFrom { get; set; }
        /// <summary>
        /// The end of the time window, counted in seconds of the day like CollectTimeFrom: 8:00 to
        /// 17:30 is 28800 to 63000.
        /// </summary>
        public long CollectTimeTo { get; set; }
        /// <summary>
        /// 采样频率与周期（毫秒）及其单位下拉框的序号
        /// </summary>
        public int SimpleFrequency { get; set; } = 1000;
        public int SimpleFrequencyUnit { get; set; } = 1;
        public int SimpleCycle { get; set; } = 1000;
        public int SimpleCycleUnit { get; set; } = 1;
        /// <summary>
        /// 触发方式：1 位、2 字
        /// </summary>
        public int TrigerBitMode { get; set; } = 1;
        public int TrrigerSimpleMode { get; set; }
        public DataVarIdRef TrrigerReadAddr { get; set; } = new DataVarIdRef();
        public double TrigerValue { get; set; }
        public DataVarIdRef TrigerValueVarId { get; set; } = new DataVarIdRef();
        public int DecimalNum { get; set; } = -1;
        public bool ResetState { get; set; }
        public bool HighFrequencySampleUsed { get; set; }
        public DataVarIdRef SimpleCtrlVarId { get; set; } = new DataVarIdRef();
        public DataVarIdRef SimpleFrequencyVarId { get; set; } = new DataVarIdRef();
        public DataVarIdRef SimpleCycleVarId { get; set; } = new DataVarIdRef();
        /// <summary>
        /// 存满后：1 清除后重新采样、2 停止采样
        /// </summary>
        public int StoreMode { get; set; } = 1;
        /// <summary>
        /// 容量：NumUnit 为 0 时 Number 是条数，否则为 MB
        /// </summary>
        public int Number { get; set; } = 1000;
        /// <summary>
        /// 0 means Number counts records and any other value means megabytes, so by default a group
        /// holds 1000 records.
        /// </summary>
        public int NumUnit { get; set; }
        public DataVarIdRef FullNoticeVarId { get; set; } = new DataVarIdRef();
        public DataVarIdRef ClearDataVarId { get; set; } = new DataVarIdRef();
        /// <summary>
        /// 采样控制、清除数据寄存器的显示名（趋势图的采样信息）
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string CollectCtrlAddr => Hmi.Project.Control.ProjectControl.Instance.ProjectDeviceControl.GetVarName(SimpleCtrlVarId.VarInfo);
        [Newtonsoft.Json.JsonIgnore]
        public string ClrAddr => Hmi.Project.Control.ProjectControl.Instance.ProjectDeviceControl.GetVarName(ClearDataVarId.VarInfo);
        public int ClearDataWay { get; set; }
        /// <summary>
        /// Three export registers are created up front, each with its own reference.
        /// </summary>
        public DataVarIdRef[] ExportReg { get; set; } = { new DataVarIdRef(), new DataVarIdRef(), new DataVarIdRef() };
        public string FileName { get; set; } = string.Empty;
        public bool IsFileSaveTimeLimit { get; set; }
        /// <summary>
        /// The number of days files are kept when IsFileSaveTimeLimit is set, 1 by default.
        /// </summary>
        public int SaveDays { get; set; } = 1;
        /// <summary>
        /// 保存文件中的列
        /// </summary>
        public List<SimpleSaveInfo> SimpleSaveInfoLst { get; set; } = new List<SimpleSaveInfo>();

        /// <summary>
        /// 除组与编号外的采样设置是否相同（相同的采样归入同一组）
        /// </summary>
        public bool CmpWithOutGroupAndNo(DataSimpleUnit other)
        {
            // Only IsSave, StoreLocation, FileNameMode and IsContinueAddr are compared. Channels,
            // timing, capacity and file names are ignored, and a null other gives false.
            return other != null && IsSave == other.IsSave && StoreLocation == other.StoreLocation && FileNameMode == other.FileNameMode
                && IsContinueAddr == other.IsContinueAddr;
        }
    }

    /// <summary>
    /// 采样文件中保存的一列（序号、日期、时间、采集数据）
    /// </summary>
    [Serializable]
    public class SimpleSaveInfo
    {
        /// <summary>
        /// Marks whether this column is chosen for the saved file.
        /// </summary>
        public bool IsSelect { get; set; }
        public string Project { get; set; } = string.Empty;
    }

    /// <summary>
    /// 采样文件的命名方式
    /// </summary>
    public enum FileLinkMode
    {
        Record = 0,
        Reg = 1,
    }
}
