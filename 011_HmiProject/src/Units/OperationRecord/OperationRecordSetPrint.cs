/*
 * Describes how operation records are printed. It holds an enable switch, a control variable,
 * orientation and font, and which records to print (a time window or a count). It also sets their
 * order and scaling, and lists the record columns that may appear. PrintItems holds one
 * RecordPrintItem per column, pairing an item name and description with a checked flag.
 */
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using System;
using System.Collections.Generic;

namespace Hmi.Project.Units.OperationRecord
{
    /// <summary>
    /// 操作记录的打印设置
    /// </summary>
    [Serializable]
    public class OperationRecordSetPrint
    {
        public const string OperationRecordSetPrintDatavarName = "OperationRecordSetPrint";

        public bool IsEnableRecordSetPrint { get; set; }
        public DataVarIdRef ControlAddress { get; set; } = new DataVarIdRef();
        /// <summary>
        /// 0 横向、1 纵向
        /// </summary>
        public int PrintDirection { get; set; }
        public StringStyle PrintFontStyle { get; set; } = new StringStyle();
        /// <summary>
        /// 0 按时间范围（PrintStartTime～PrintEndTime，GetTimeStamp 的秒数）、1 按条数（PrintCount）
        /// </summary>
        public int PrintRange { get; set; }
        /// <summary>
        /// Start and end of the time window, in seconds as produced by ConvertHelper.GetTimeStamp,
        /// read together when PrintRange is 0.
        /// </summary>
        public long PrintStartTime { get; set; }
        public long PrintEndTime { get; set; }
        /// <summary>
        /// Starts at 1, the record count in effect when PrintRange is 1 and no other count is set.
        /// </summary>
        public int PrintCount { get; set; } = 1;
        public int BitTrigCondition { get; set; }
        public bool IsDisplayPrintDate { get; set; }
        public int PrintDateFormate { get; set; }
        public int PrintTimeFormate { get; set; }
        /// <summary>
        /// 打印的缩放比例（1 为 100%）
        /// </summary>
        public double Scaling { get; set; } = 1;
        /// <summary>
        /// 0 时间顺序、1 时间逆序
        /// </summary>
        public int PrintSortMode { get; set; }
        public int PrintItemDateFormate { get; set; }
        public int PrintItemTimeFormate { get; set; }
        public List<RecordPrintItem> PrintItems { get; set; } = new List<RecordPrintItem>();
    }

    /// <summary>
    /// 打印的一列：是否打印、项目名（OperationStaticValue 中的名称）与其描述
    /// </summary>
    [Serializable]
    public class RecordPrintItem
    {
        /// <summary>
        /// Marks whether this column is included in the printout.
        /// </summary>
        public bool Ischecked { get; set; }
        public string ItemName { get; set; } = string.Empty;
        public string ItemDescription { get; set; } = string.Empty;
    }
}
