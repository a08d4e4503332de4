using System.Collections.Generic;
using Hmi.Core;
using Hmi.Project.Modules;
using Hmi.Project.Var;
using static Hmi.LabelImport.LabelOra;

namespace Hmi.LabelImport.LabelImpl
{
  /// <summary>
  /// POU importer with the same file filter and protocol name as the TCP POU variant.
  /// </summary>
  internal class Peltaro_XD_RTU_POUSet : BaseImpl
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
