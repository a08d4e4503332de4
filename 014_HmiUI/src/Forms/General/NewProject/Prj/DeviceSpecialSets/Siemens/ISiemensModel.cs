using Hmi.Project.Modules;
using Hmi.Project.Var;
using Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens
{
    /// <summary>
    /// 表示从xml文件反序列化，从dbmodel等数据的行为构造标签数据
    /// </summary>
    public interface ISiemensModel
    {
        /// <summary>
        /// 将数据块字节序列数据映射为标签的实现
        /// </summary>
        ConvertToLabelResult ConvertToLabel(ConvertToLabelInputData convertToLabelInputData, out DataVarLabel[] dataVarLabels);
        /// <summary>
        /// 数据类型的布置规则
        /// </summary>
        IDataTypeLayOut DataTypeLayOut { get; set; }
        /// <summary>
        /// 标签的名称,应该为xml文件自带的标签名
        /// </summary>
        string LabelName { get; set; }
    }
}
