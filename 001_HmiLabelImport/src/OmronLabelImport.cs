using System.Collections.Generic;
using CsvHelper;
using CsvHelper.Configuration;
using Hmi.Project.Modules;
using Hmi.Project.Var;
using Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Mitsubishi;

namespace Hmi.LabelImport
{
    /// <summary>
    /// Reads the rows of an Omron tag export, from a reader already past its header, into labels
    /// of the device.
    /// </summary>
    internal static class OmronLabelImport
    {
        public static void InportGXLabelCsv<T, T1>(ref List<OmronEIPLabel> vars, PrjDev prjDev, CsvReader csvReader, InportConfigData inportConfigData)
            where T : ClassMap
            where T1 : OmronNJLabelModel
        {
            csvReader.Context.RegisterClassMap<T>();
            while (csvReader.Read())
            {
                var label = csvReader.GetRecord<T1>().ConvertToLabel(prjDev);
                if (label != null)
                {
                    vars.Add(label);
                }
            }
        }
    }
}
