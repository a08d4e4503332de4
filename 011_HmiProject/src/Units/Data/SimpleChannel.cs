/*
 * Describes one sampled channel: the variable it reads, its display name and address, its data
 * type and format by name, and its size in words.
 */
using Hmi.Project.Var;
using System;

namespace Hmi.Project.Units.Data
{
    /// <summary>
    /// 采样组中的一个通道：采样的变量、名称、数据类型与格式、所占字数
    /// </summary>
    [Serializable]
    public class SimpleChannel
    {
        public int Channel { get; set; }
        /// <summary>
        /// 所属采样组的组名编号与组号
        /// </summary>
        public int SimpleGroupName { get; set; } = -1;
        /// <summary>
        /// Together with SimpleGroupName, links the channel to the DataSimpleUnit that has the same
        /// values.
        /// </summary>
        public int SimpleGroupNo { get; set; }
        public string ChannelName { get; set; } = string.Empty;
        public DataVarIdRef ChannelVarId { get; set; } = new DataVarIdRef();
        public DataVarInfo VarInfo { get; set; }
        public string Addr { get; set; } = string.Empty;
        /// <summary>
        /// VarDataTypes 的名称
        /// </summary>
        public string DataStyle { get; set; } = string.Empty;
        /// <summary>
        /// DigitalFmts 的名称
        /// </summary>
        public string DataFormat { get; set; } = string.Empty;
        /// <summary>
        /// A float, so the size can hold a fractional word count; it defaults to 1.
        /// </summary>
        public float WordNum { get; set; } = 1;
        /// <summary>
        /// 连续地址的通道
        /// </summary>
        public bool IsContinue { get; set; }
        public string Describe { get; set; } = string.Empty;
    }
}
