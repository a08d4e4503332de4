using System.Collections.Generic;
using Hmi.Core;
using Hmi.Project.Modules;
using Hmi.Project.Var;
using static Hmi.LabelImport.LabelOra;

namespace Hmi.LabelImport.LabelImpl
{
  /// <summary>
  /// POU importer for .logic files; it fills PouLabel lists, not DataVarLabel lists.
  /// </summary>
  class Peltaro_XD_TCP_POUSet : BaseImpl
  {
    public override string Filter
    {
      get
      {
        return "释放数据文件(*.logic)|*.logic";
      }
    }

    /// <summary>
    /// Reads the variables of a .logic file into a POU label tree.
    /// </summary>
    internal override ImportReturn LoadLabels(string path, PrjDev prjDev, ref List<PouLabel> vars)
    {
      return Pou.PouImportHelper.Ins.Deserialize(ProtocolName, path, prjDev, ref vars);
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
