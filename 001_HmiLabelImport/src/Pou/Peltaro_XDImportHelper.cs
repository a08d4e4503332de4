/*
 * Imports the same HMI label file as a flat list of data-variable labels instead of a tree.
 * Deserialize reads the variables through PouImportHelper.ReadVariables and walks each one with
 * GetDataVarLabels, which descends into nested elements. GetDataVarLabels adds a label only for a
 * leaf whose type and map address yield a data variable. Register lookup and type mapping go to
 * the shared PouImportHelper.Ins, so its register cache is reused.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Hmi.Project.Var;
using Hmi.Project.Modules;
using Hmi.Project.Modules.FormDisplayUnit;

namespace Hmi.LabelImport.Pou
{
    public class Peltaro_XDImportHelper
    {
        public static readonly Peltaro_XDImportHelper Ins = new Peltaro_XDImportHelper();

        private Dictionary<string, OuterDeviceRegInfo> devices;


        public ImportReturn Deserialize(string protocolName, string path, PrjDev prjDev, ref List<DataVarLabel> labels)
        {
            foreach (var variable in PouImportHelper.ReadVariables(path))
            {
                GetDataVarLabels(string.Empty, variable, prjDev, ref labels);
            }
            return new ImportReturn { success = labels.Count > 0, Rows = labels.Count };
        }

        private void GetDataVarLabels(string parentPath, HMIMonVariable hMIMonVariable, PrjDev prjDev, ref List<DataVarLabel> labelList)
        {
            // Names accumulate with dots, e.g. child "Speed" under "Motor" becomes "Motor.Speed";
            // a parent gets no label of its own.
            var name = parentPath + hMIMonVariable.Name;
            if (hMIMonVariable.ChildVariable != null && hMIMonVariable.ChildVariable.Count > 0)
            {
                foreach (var child in hMIMonVariable.ChildVariable)
                {
                    GetDataVarLabels(name + ".", child, prjDev, ref labelList);
                }
                return;
            }
            var dataVar = GetNewDataVar(name, hMIMonVariable.Type, prjDev, hMIMonVariable.MapAddress);
            if (dataVar != null)
            {
                labelList.Add(new DataVarLabel(name, dataVar) { Description = hMIMonVariable.Comment });
            }
        }

        /// <summary>
        /// The variable on the device register of the map address, as PouImportHelper makes it.
        /// </summary>
        private DataVarInfo GetNewDataVar(string name, string typeClass, PrjDev prjDev, string mapAddr)
        {
            return PouImportHelper.Ins.GetNewDataVar(typeClass, prjDev, mapAddr);
        }
    }
}
