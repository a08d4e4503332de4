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
    /// Every call yields success = false and Rows = -1 without reading path.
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
