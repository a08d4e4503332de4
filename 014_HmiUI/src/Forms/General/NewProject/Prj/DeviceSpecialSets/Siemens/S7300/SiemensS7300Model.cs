/*
 * Pairs a label name with its data-type layout and converts them into labels through
 * SiemensImportHelper.ConvertToLabel. Both properties are read at call time. The labels come back
 * through the out parameter and the returned result, the same as the S71200 model.
 */
using Hmi.Project.Var;
using Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.S7300
{ /// <summary>
  /// 封装了datatypelayout
  /// </summary>
    public class SiemensS7300Model : ISiemensModel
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

        public ConvertToLabelResult ConvertToLabel(ConvertToLabelInputData convertToLabelInputData, out DataVarLabel[] dataVarLabels)
        {
           return SiemensImportHelper.ConvertToLabel(LabelName,this.DataTypeLayOut,convertToLabelInputData,out dataVarLabels);
        }
    }
}
