using Hmi.LabelImport.Siemens.DataTypeLayOut;
using Hmi.Project.Var;

namespace Hmi.LabelImport.Siemens
{
    /// <summary>
    /// 西门子数模型
    /// </summary>
    /// <remarks>
    /// 用于解析西门子数据类型
    /// </remarks>
    public interface ISiemensModel
    {
        /// <summary>
        /// 标签模型数据类型布局
        /// </summary>
        IDataTypeLayOut DataTypeLayOut { get; set; }

        /// <summary>
        /// 标签模型标签名称
        /// </summary>
        string LabelName { get; set; }

        /// <summary>
        /// 将数模型转换为标签
        /// </summary>
        ConvertToLabelResult ConvertToLabel(ConvertToLabelInputData convertToLabelInputData, out DataVarLabel[] dataVarLabels);
    }
}
