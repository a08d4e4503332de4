using System.Collections.Generic;
using CsvHelper.Configuration;
using Hmi.Project.Modules;
using Hmi.Project.Var;
using Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Mitsubishi;

namespace Hmi.LabelImport
{
    /// <summary>
    /// Turns the rows of a label export into labels of the device.
    /// </summary>
    internal static class LabelOra
    {
        /// <summary>
        /// Appends a label for each GX Works2/GX Works3 row whose type and register the device
        /// knows; the rest are skipped. Fails when no row gave a label.
        /// </summary>
        internal static ImportReturn GetDataVars<T>(PrjDev prjDev, List<T> records, NativeConfigInfo config, ClassMap addressMap, ref List<DataVarLabel> vars)
        {
            int rows = 0;
            foreach (var record in records)
            {
                DataVarLabel label = null;
                if (record is MitsubishiGX2LabelModel gx2)
                {
                    label = MitsubishiGX2LabelModel.ConvertModelToDatavarLabel(gx2, prjDev.ProtocolId, prjDev);
                }
                else if (record is MitsubishiGX3LabelModel gx3)
                {
                    label = MitsubishiGX3LabelModel.ConvertModelToDatavarLabel(gx3, prjDev.ProtocolId, prjDev);
                }
                if (label != null)
                {
                    vars.Add(label);
                    rows++;
                }
            }
            return new ImportReturn
            {
                success = rows > 0,
                Rows = rows,
                Message = rows > 0 ? string.Empty : "没有可导入的标签"
            };
        }
    }
}
