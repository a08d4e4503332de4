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
using Hmi.Project.Var;
using Hmi.Project.Modules;

namespace Hmi.LabelImport.LabelImpl
{
  class Mitsubishi_FX3USet : BaseImpl
  {
    public override string Filter
    {
      get
      {
        return "CSV文件(*.csv)|*.csv";
      }
    }

    internal override ImportReturn LoadLabels(string path, PrjDev prjDev, ref List<DataVarLabel> vars)
    {
      var csvPath = path;
      // The export is read as GBK; a file saved in another encoding yields garbled Chinese headers
      // and names.
      using (var sr = new StreamReader(csvPath, Encoding.GetEncoding("GBK")))
      {
        var config = new CsvConfiguration(CultureInfo.InvariantCulture)
        {
          HasHeaderRecord = true,
          HeaderValidated = null,
          MissingFieldFound = null,
        };

        // The maps are looked up by the protocol name and then by the template key; a missing entry
        // throws KeyNotFoundException before any row is read.
        var nameMaps = MetaData.ImportAddressMap[GetInportConfigData().ProtocolName]["亚控导入模板"];
        var csv = new CsvReader(sr, config);
        foreach (var nameMap in nameMaps)
        {
          // Every map is registered before the first row is read, so the record type is mapped
          // through them.
          csv.Context.RegisterClassMap(nameMap.Value);
        }

        // ToList reads the whole file while the stream is still open; the records cannot be
        // enumerated lazily after the using block.
        var records = csv.GetRecords<MitsubishiGX2LabelModel>().ToList();
        var inPortConfigData = GetInportConfigData();
        var dictionary = inPortConfigData.NativeConfigInfo;

        // The "地址配置" map must be present in the same template group or this lookup throws.
        return GetDataVars(prjDev, records, dictionary, nameMaps["地址配置"], ref vars);

      }
    }

    /// <summary>
    /// Default serial settings; subclasses override this to switch to a network connection.
    /// </summary>
    internal virtual InportConfigData GetInportConfigData()
    {
      var ret = new InportConfigData();
      //抽象出来的配置文件信息，面向具体的设备，确定具体的协议，应该可以明确PLC的类型
      ret.NativeConfigInfo.IPAddress = "COM1";
      ret.NativeConfigInfo.BaudRate = 19200;
      ret.NativeConfigInfo.CheckMode = 0;
      ret.NativeConfigInfo.DataBits = 8;
      // Stop bits of 2 with CheckMode 0 and 8 data bits form the default frame.
      ret.NativeConfigInfo.StopBits = 2;
      ret.NativeConfigInfo.RetryTimes = 3;
      ret.NativeConfigInfo.PlcStation = 0;
      ret.NativeConfigInfo.PlcType = "FX3U";
      ret.DriverKey = "FP0";
      ret.ProtocolName = "FP0";
      return ret;
    }
  }
}
