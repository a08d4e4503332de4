using Hmi.Core;
using CsvHelper;
using CsvHelper.Configuration;
using static Hmi.LabelImport.LabelOra;
using Hmi.Project.Modules;
using Hmi.Project.Var;
using System.Collections.Generic;
using Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens;

namespace Hmi.LabelImport.LabelImpl
{
  /// <summary>
  /// Supplies the file filter and protocol name; the labels come from SiemensImportHelper.
  /// </summary>
  internal class Siemens_S71200Set : BaseImpl
  {
    public override string Filter
    {
      get
      {
        return "XML格式文件(*.xml)|*.xml";
      }
    }

    /// <summary>
    /// Reads a TIA Portal DB export through SiemensImportHelper, keyed by the device's protocol.
    /// </summary>
    internal override ImportReturn LoadLabels(string path, PrjDev prjDev, ref List<DataVarLabel> vars)
    {
      var models = SiemensImportHelper.Deserialize(prjDev.ProtocolId, path);
      if (models == null)
      {
        return ImportReturn.AnalyzeError;
      }
      foreach (var model in models)
      {
        var labels = SiemensImportHelper.GetLabel(model, prjDev.ProtocolId, prjDev);
        if (labels != null)
        {
          vars.AddRange(labels);
        }
      }
      return vars.Count > 0 ? ImportReturn.Success : ImportReturn.dataVarCountIsZero;
    }

    protected virtual string ProtocolName
    {
      get
      {
        return "PCLinkSiemensS71200";
      }
    }
  }

  /// <summary>
  /// Shares the CSV filter and differs only in the protocol name it returns.
  /// </summary>
  internal class Siemens_S7300_ETHSet : Siemens_S71200Set
  {
    protected override string ProtocolName
    {
      get
      {
        return "S73_Eth";
      }
    }
  }

}
