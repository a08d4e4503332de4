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
    /// The file at path is never opened, so vars is returned unchanged.
    /// </summary>
    internal override ImportReturn LoadLabels(string path, PrjDev prjDev, ref List<DataVarLabel> vars)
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
