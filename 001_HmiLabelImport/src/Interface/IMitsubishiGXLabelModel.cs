using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.LabelImport.Interface
{
    /// <summary>
    /// 将三菱GX标签模型转换为标签
    /// </summary>
    interface IMitsubishiGXLabelModel
    {
        /// <summary>
        /// 将三菱GX标签模型转换为标签
        /// </summary>
        DataVarLabel ConvertModelToDatavarLabel(string ProtocoName, PrjDev selecteddev);
    }
}
