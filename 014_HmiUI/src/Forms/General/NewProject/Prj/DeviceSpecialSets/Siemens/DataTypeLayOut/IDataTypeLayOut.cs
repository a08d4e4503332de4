using Hmi.Project.Enums;
using Hmi.Project.Var;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{
    /// <summary>
    /// 数据类型布局的接口，相当于是一个Builder
    /// 你可以自定义数据类型名称，暴露给用户选择,比如string拼接长度，string[] 而不用像SIMATIC数据类型一样string80[5],可能会被解析为DT型
    /// </summary>
    public interface IDataTypeLayOut
    {
        /// <summary>
        /// 自定义数据类型名称，修改为web api能够解析认可的
        /// </summary>
        string DataTypeName { get; set; }
        /// <summary>
        /// 数据类型占用的内存字节数，用于数据重新布局
        /// </summary>
        int OccupiedByteCount { get; set; }
        /// <summary>
        /// 是否为bit类型，依然用于数据重新布局
        /// </summary>
        bool IsBit { get; set; }
        /// <summary>
        /// 对应的系统预设的VarDataTypes 类型，用于解析为DataVarLabel，
        /// </summary>
        VarDataTypes MatchedVarDatatype { get; set; }
        /// <summary>
        /// 对应的系统预设的 VarDigitalFmts ，用于解析为DataVarLabel。
        /// </summary>
        DigitalFmts MatchedDigitalFmts { get; set; }
        /// <summary>
        /// Struct types group other types and are the smallest unit from which the label creator
        /// makes labels.
        /// </summary>
        bool IsStruct { get; }
        /// <summary>
        /// Array types can be exposed under a custom name, such as a string with a length suffix,
        /// rather than a form that might be parsed as DT.
        /// </summary>
        bool IsArray { get; }
        /// <summary>
        /// 将XML文件中的数据映射为标签数据
        /// </summary>
        DataVarLabel CreatNewLabel();
    }
}
