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
        public int FileNameMode { get; set; }
        public DataVarIdRef DynaticFileNameReg { get; set; } = new DataVarIdRef();
        public List<SimpleChannel> ChannelSetLst { get; set; } = new List<SimpleChannel>();
        /// <summary>
        /// 连续地址采样：是则从 ReadAddrVarId 起连续读取各通道
        /// </summary>
        public bool IsContinueAddr { get; set; }
        public DataVarIdRef ReadAddrVarId { get; set; } = new DataVarIdRef();

        /// <summary>
        /// 除组与编号外的采样设置是否相同（相同的采样归入同一组）
        /// </summary>
        public bool CmpWithOutGroupAndNo(DataSimpleUnit other)
        {
            return other != null && IsSave == other.IsSave && StoreLocation == other.StoreLocation && FileNameMode == other.FileNameMode
                && IsContinueAddr == other.IsContinueAddr;
        }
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
