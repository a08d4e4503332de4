using Hmi.Project.Enums;
using Hmi.Project.Var;

namespace Hmi.LabelImport.Siemens.DataTypeLayOut
{
    /// <summary>
    /// Describes how one Siemens data type maps onto an HMI variable type and display format.
    /// </summary>
    public interface IDataTypeLayOut
    {
        /// <summary>
        /// 数据类型名称
        /// </summary>
        string DataTypeName { get; set; }

        /// <summary>
        /// 数据类型占用字节数
        /// </summary>
        int OccupiedByteCount { get; set; }

        /// <summary>
        /// 是否是BIT类型
        /// </summary>
        /// <remarks>
        /// 在Hmi中 如果isbit为真时，MatchedVarDatatype为空，否则MatchedDigitalFmts为BIT
        /// </remarks>
        bool IsBit { get; set; }

        /// <summary>
        /// 匹配的hmi变量数据类型
        /// </summary>
        VarDataTypes MatchedVarDatatype { get; set; }

        /// <summary>
        /// 匹配的hmi变量数据转换格式
        /// </summary>
        DigitalFmts MatchedDigitalFmts { get; set; }

        /// <summary>
        /// 是否是结构体
        /// </summary>
        bool IsStruct { get;}

        /// <summary>
        /// 是否是数组类型
        /// </summary>
        bool IsArray { get;}

        /// <summary>
        /// 创建一个新的标签
        /// </summary>
        DataVarLabel CreatNewLabel();
    }
}
