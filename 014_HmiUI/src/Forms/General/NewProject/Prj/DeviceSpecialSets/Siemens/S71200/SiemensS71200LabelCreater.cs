/*
 * Turns one DbModel into labels for the chosen device and protocol by handing all three to
 * SiemensImportHelper.GetLabel. It keeps no state of its own.
 */
using Hmi.Project.Modules;
using Hmi.Project.Var;
using Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut;
using Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.S7300;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.S71200
{
    public class SiemensS71200LabelCreater : ILabelCreater
    {
        public DataVarLabel[] GetLabel(DbModel model, string protocoName, PrjDev selecteddev)
        {
            return SiemensImportHelper.GetLabel(model, protocoName, selecteddev);
        }
    }
}
