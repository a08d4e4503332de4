using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens
{
    /// <summary>
    /// 创造标签的行为
    /// </summary>
    public interface ILabelCreater
    {
        /// <summary>
        /// 创造出来有数据块（以结构体为最小单位）对应的统一的标签
        /// 每个标签有唯一的地址，选择“可读&&可写”
        /// </summary>
        DataVarLabel[] GetLabel(DbModel model, string protocoName, PrjDev selecteddev);
    }
}
