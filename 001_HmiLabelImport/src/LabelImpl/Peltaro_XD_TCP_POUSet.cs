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
    /// Always returns the failure result; vars is left as the caller passed it.
    /// </summary>
    internal override ImportReturn LoadLabels(string path, PrjDev prjDev, ref List<PouLabel> vars)
    {
      var unknownError = new ImportReturn
      {
        success = false,
        Rows = -1,
        Message = "未知原因导致导入失败"
      };

      return unknownError;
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
