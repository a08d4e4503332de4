/*
 * Serializable data record for one label row: type and description text, integer range limits,
 * data type and display format, device and register IDs, and a parent row index that links rows
 * into a tree.
 */
using System;
using Hmi.Project.Enums;

namespace Hmi.Project.Var
{
    [Serializable]
    public class OmronEIPLabel : DatGridExpand
    {
        public string TypeClass { get; set; }
        public string BaseType { get; set; }
        public string Desc { get; set; }
        public int MinRange { get; set; }
        public int MaxRange { get; set; }
        public VarDataTypes DataType { get; set; }
        public DigitalFmts DataFmt { get; set; }
        public int ShortDataType { get; set; }
        public int DeviceID { get; set; }
        public short RegType { get; set; }
        /// <summary>
        /// Starts empty rather than null.
        /// </summary>
        public string NodeName { get; set; } = string.Empty;
        /// <summary>
        /// Defaults to the LabelUsedType member named like this class.
        /// </summary>
        public LabelUsedType UsedLabelType { get; set; } = LabelUsedType.OmronEIPLabel;
        /// <summary>
        /// 父节点在列表中的行号，-1 为根节点
        /// </summary>
        public int ParentIndex { get; set; } = -1;
    }
}
