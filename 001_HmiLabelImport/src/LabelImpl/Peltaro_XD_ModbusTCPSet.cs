using Hmi.Core;
using Hmi.Project.Modules;
using Hmi.Project.Var;
using System.Collections.Generic;
using static Hmi.LabelImport.LabelOra;

namespace Hmi.LabelImport.LabelImpl
{
  /// <summary>
  /// Importer registered for .logic files; like the CSV variant it always returns the failure
  /// result.
  /// </summary>
  internal class Peltaro_XD_ModbusTCPSet : BaseImpl
  {
    public override string Filter
    {
      get
      {
        return "释放数据文件(*.logic)|*.logic";
      }
    }

    /// <summary>
    /// Reads the variables of a .logic file into labels, one a leaf variable.
    /// </summary>
    internal override ImportReturn LoadLabels(string path, PrjDev prjDev, ref List<DataVarLabel> vars)
    {
      return Pou.Peltaro_XDImportHelper.Ins.Deserialize(ProtocolName, path, prjDev, ref vars);
    }

    protected virtual string ProtocolName
    {
      get
      {
        return "PCLinkXinJie";
      }
    }
  }
}
