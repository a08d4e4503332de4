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
