/*
 * Turns one DbModel into labels for the chosen device and protocol by delegating to
 * SiemensImportHelper.GetLabel, keeping no state.
 */
using Hmi.Project.Modules;
using Hmi.Project.Var;
using Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.S7300
{
    public class SiemensS7300LabelCreater : ILabelCreater
    {
        public DataVarLabel[] GetLabel(DbModel model, string protocoName, PrjDev selecteddev)
        {
            return SiemensImportHelper.GetLabel(model, protocoName, selecteddev);
        }
    }
}
