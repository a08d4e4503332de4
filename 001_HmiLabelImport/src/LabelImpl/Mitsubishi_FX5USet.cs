/*
 * Imports labels from a GBK-encoded CSV for an SLMP device. CsvHelper reads the rows into
 * MitsubishiGX3LabelModel through class maps selected by protocol name, and GetDataVars turns
 * those rows into DataVarLabel items for vars. GetInportConfigData is called twice per load and is
 * the point subclasses override.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using System.IO;
using Hmi.Core;
using CsvHelper;
using CsvHelper.Configuration;
using static Hmi.LabelImport.LabelOra;
using Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Mitsubishi;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.LabelImport.LabelImpl
{
  internal class Mitsubishi_FX5USet : BaseImpl
  {
    public override string Filter
    {
      get
      {
        return "CSV文件(*.csv)|*.csv";
      }
    }

    internal override ImportReturn LoadLabels(string path, PrjDev prjDev, ref List<DataVarLabel> Vars)
    {
      var csvPath = path;
      using (var sr = new StreamReader(csvPath, Encoding.GetEncoding("GBK")))
      {
        var config = new CsvConfiguration(CultureInfo.InvariantCulture)
        {
          HasHeaderRecord = true,
          HeaderValidated = null,
          MissingFieldFound = null,
        };

        // The maps are found in two steps, first by the protocol from GetInportConfigData and then
        // by the template key. A missing key fails before any row is read.
        var nameMaps = MetaData.ImportAddressMap[GetInportConfigData().ProtocolName]["亚控导入模板"];
        var csv = new CsvReader(sr, config);
        foreach (var nameMap in nameMaps)
        {
          // All maps must be registered before GetRecords, because registration decides how the
          // record type's properties bind to columns.
          csv.Context.RegisterClassMap(nameMap.Value);
        }

        // ToList reads every row while the reader is still open. The null header and missing-field
        // callbacks let rows with absent columns load instead of failing.
        var records = csv.GetRecords<MitsubishiGX3LabelModel>().ToList();
        var inPortConfigData = GetInportConfigData();
        var dictionary = inPortConfigData.NativeConfigInfo;

        // The address map entry is handed to GetDataVars separately from the row mapping.
        return GetDataVars(prjDev, records, dictionary, nameMaps["地址配置"], ref Vars);
      }
    }

    /// <summary>
    /// The protocol name returned here has to exist as a key in ImportAddressMap, or LoadLabels
    /// cannot start.
    /// </summary>
    internal virtual InportConfigData GetInportConfigData()
    {
      var inPortConfigData = new InportConfigData();
      //抽象出来的配置文件信息，面向具体的设备，确定具体的协议，应该可以明确PLC的类型
      //（默认使用IP:1025端口），PLC类型选择FX5U，PLC站号0
      inPortConfigData.NativeConfigInfo.IPAddress = "192.168.1.1:1025";
      inPortConfigData.NativeConfigInfo.PlcStation = 0;
      inPortConfigData.NativeConfigInfo.PlcType = "FX5U";
      inPortConfigData.DriverKey = "SLMP";
      inPortConfigData.ProtocolName = "SLMP";
      inPortConfigData.NativeConfigInfo.FrameType = 4;

      return inPortConfigData;
    }
  }
}
