/*
 * Extends BaseVar into a full variable description used by controls: owning window and control,
 * optional offset variable, label usage, value ranges, CodesysCount and CodeSysType values, and
 * compile and framing switches. The offset-related getters depend on OffsetDataVar: without it
 * OffsetVarID reports the null id and RawAddr reports 0. ValueEquals gives the field-wise equality
 * that DataVarIdRef.Cmp relies on, and the static factories return ready-made bit, byte, word and
 * string variables that differ only in the BaseVar fields they set.
 */
using System;
using System.Collections.Generic;
using Hmi.Project.Enums;
using Hmi.BaseTool;
using Hmi.Project.Control;
using Newtonsoft.Json;

namespace Hmi.Project.Var
{
    [Serializable]
    public class DataVarInfo : BaseVar
    {
        /// <summary>
        /// WinNo and CtrlOrder are left out of JSON; the window number travels through the
        /// serialized CtrlIdx property instead.
        /// </summary>
        [JsonIgnore]
        public ushort WinNo;
        [JsonIgnore]
        public ushort CtrlOrder;
        public DataVarInfo OffsetDataVar;
        public string CtrlName;
        private int rawAddr;
        public int Data;
        private LabelUsedType usedLabelType;
        public string TypeClass;
        public List<RangeDef> Ranges;
        private int codesysCount;
        private short codeSysType;
        private List<int> usedWinNo;
        private short lhBytes;
        private short oriDataType;

        public DataVarId OffsetVarID
        {
            get
            {
                // Falls back to the null id whenever no offset variable is attached, whatever id
                // was stored.
                if (OffsetDataVar == null)
                    return DataVarId.NullID;

                return offsetVarID;
            }
            set
            {
                offsetVarID = value;
            }
        }

        public int RawAddr
        {
            get
            {
                // Without an offset variable the raw address reads as 0; with one it reads the
                // current Addr.
                if (OffsetDataVar == null)
                    return 0;

                return Addr;
            }
            set
            {
                rawAddr = value;
            }
        }

        public bool AllowOffset
        {
            get { return allowOffset; }
            set { allowOffset = value; }
        }

        public uint CtrlIdx
        {
            get
            {
                // Packs WinNo into the high 16 bits and CtrlOrder into the low 16 bits: window 3,
                // order 5 gives 0x00030005.
                return (((uint)(WinNo)) << 16 | CtrlOrder);
            }
            set
            {
                // The window number comes back from the high 16 bits of the packed value.
                WinNo = (ushort)(value >> 16);
                CtrlOrder = (ushort)(value & 0xfff);
            }
        }

        public string UsedLabelName
        {
            get { return usedLabelName; }
            set { usedLabelName = value; }
        }

        public LabelUsedType UsedLabelType
        {
            get { return usedLabelType; }
            set { usedLabelType = value; }
        }

        [JsonIgnore]
        public string Desc { get; set; }

        public short CodeSysType
        {
            get { return codeSysType; }
            set { codeSysType = value; }
        }

        public int CodesysCount
        {
            get { return codesysCount; }
            set { codesysCount = value; }
        }

        public List<int> UsedWinNo
        {
            get { return usedWinNo; }
            set { usedWinNo = value; }
        }

        public short LHBytes
        {
            get { return lhBytes; }
            set { lhBytes = value; }
        }

        public short OriDataType
        {
            get { return oriDataType; }
            set { oriDataType = value; }
        }

        public bool IsBool { get; set; }
        /*不能编译*/
        public bool IsAllowCompile = true;
        /*不能成帧*/
        public bool IsAllowFraming = true;

        private DataVarId offsetVarID = DataVarId.NullID;
        private bool allowOffset = true;
        private string usedLabelName = string.Empty;

        /// <summary>
        /// Null never matches. Strings compare by value, while OffsetDataVar must be the very same
        /// object, not an equal copy.
        /// </summary>
        public bool ValueEquals(DataVarInfo otherInfo)
        {
            if (otherInfo == null)
                return false;

            return otherInfo.DBId == DBId &&
                   otherInfo.StaNo == StaNo &&
                   otherInfo.RegType == RegType &&
                   otherInfo.Addr == Addr &&
                   otherInfo.Addr2 == Addr2 &&
                   otherInfo.Count == Count &&
                   otherInfo.DataType == DataType &&
                   otherInfo.DataFmt == DataFmt &&
                   otherInfo.WinNo == WinNo &&
                   otherInfo.CtrlName == CtrlName &&
                   otherInfo.UsedLabelType == UsedLabelType &&
                   otherInfo.UsedLabelName == UsedLabelName &&
                   otherInfo.OffsetDataVar == OffsetDataVar;
        }

        /// <summary>
        /// Bit variables take one register point; the offset argument goes into Addr2, -1 by
        /// default.
        /// </summary>
        public static DataVarInfo BitVar(short regType = (short) RegTypes.Rg, int addr = 0, int offset = -1 ,bool allowOffset=true)
        {
            return new DataVarInfo
            {
                RegType = regType,
                Addr = addr,
                Addr2 = offset,
                Count = 1,
                DataType = (short) VarDataTypes.Bit,
                AllowOffset = allowOffset
            };
        }

        /// <summary>
        /// One-point Byte in hex at the given offset, with no second address.
        /// </summary>
        public static DataVarInfo ByteVar(int addr = 0)
        {
            return new DataVarInfo
            {
                RegType = (short) RegTypes.VarOffset,
                Addr = addr,
                Addr2 = -1,
                Count = 1,
                DataType = (short) VarDataTypes.Byte,
                DataFmt = (short) DigitalFmts.Hex
            };
        }

        /// <summary>
        /// Default word: two register points in hex.
        /// </summary>
        public static DataVarInfo WordVar(int addr = 0)
        {
            return new DataVarInfo
            {
                RegType = (short) RegTypes.VarOffset,
                Addr = addr,
                Addr2 = -1,
                Count = 2,
                DataType = (short) VarDataTypes.Word,
                DataFmt = (short) DigitalFmts.Hex
            };
        }

        /// <summary>
        /// Count is the numeric type code halved with integer division, so a code of 5 yields 2.
        /// </summary>
        public static DataVarInfo WordVar(int addr, short type, short fmt)
        {
            return new DataVarInfo
            {
                RegType = (short) RegTypes.VarOffset,
                Addr = addr,
                Addr2 = -1,
                Count = (short) (type/2),
                DataType = type,
                DataFmt = fmt
            };
        }
        /// <summary>
        /// Unlike the parameterless overload, the caller supplies the type and the length in
        /// register points.
        /// </summary>
        public static DataVarInfo StringVar(int addr, short type, int count)
        {
            return new DataVarInfo
            {
                RegType = (short)RegTypes.VarOffset,
                Addr = addr,
                Addr2 = -1,
                Count = count,
                DataType = type,
                DataFmt = (short)DigitalFmts.Hex
            };
        }

        /// <summary>
        /// Parameterless string variable: two points, String type, hex, at the given offset.
        /// </summary>
        public static DataVarInfo StringVar(int addr = 0)
        {
            return new DataVarInfo
            {
                RegType = (short)RegTypes.VarOffset,
                Addr = addr,
                Addr2 = -1,
                Count = 2,
                DataType = (short)VarDataTypes.String,
                DataFmt = (short)DigitalFmts.Hex
            };
        }

        /// <summary>
        /// Returns the copy made by SerializableHelper.DeepCopyByBinary, typed as DataVarInfo.
        /// </summary>
        public DataVarInfo Clone()
        {
            return SerializableHelper.DeepCopyByBinary(this);
        }

        /// <summary>
        /// 记录脚本或触摸控件编辑时所属设备的名称
        /// </summary>
        [JsonIgnore]
        public string DeviceLabelName { get; set; } = String.Empty;
    }
}
