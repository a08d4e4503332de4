/*
 * Pairs a label name with the data-type layout that describes it. ConvertToLabel passes both,
 * together with the caller's input data, to SiemensImportHelper.ConvertToLabel. It reads the two
 * properties at the moment of the call. The labels come back through the out parameter, beside the
 * returned result value.
 */
using Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut;
using Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.S7300;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.S71200
{
    public class SiemensS71200Model:ISiemensModel
    {
        private IDataTypeLayOut dataTypeLayOut;
        private string labelName;

        public IDataTypeLayOut DataTypeLayOut
        {
            get
            {
                return dataTypeLayOut;
            }

            set
            {
                dataTypeLayOut = value;
            }
        }

        public string LabelName
        {
            get
            {
                return labelName;
            }

            set
            {
                labelName = value;
            }
        }

        public ConvertToLabelResult ConvertToLabel(ConvertToLabelInputData convertToLabelInputData, out Project.Var.DataVarLabel[] dataVarLabels)
        {
           return SiemensImportHelper.ConvertToLabel(LabelName,DataTypeLayOut,convertToLabelInputData,out dataVarLabels);
        }
    }
}
