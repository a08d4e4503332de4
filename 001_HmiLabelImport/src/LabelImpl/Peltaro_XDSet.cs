/*
 * A device setting whose CSV LoadLabels reads nothing. Whatever the path, it returns failure with
 * Rows -1 and a fixed message, and leaves vars unchanged.
 */
using CsvHelper;
using CsvHelper.Configuration;
using Hmi.Core;
using Hmi.Project.Modules;
using Hmi.Project.Var;
using System.Collections.Generic;
using static Hmi.LabelImport.LabelOra;

namespace Hmi.LabelImport.LabelImpl
{
  internal class Peltaro_XDSet : BaseImpl
  {
    public override string Filter
    {
      get
      {
        return "释放数据文件(*.csv)|*.csv";
      }
    }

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
