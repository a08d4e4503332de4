using Hmi.Core;
using CsvHelper;
using CsvHelper.Configuration;
using static Hmi.LabelImport.LabelOra;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.LabelImport.LabelImpl
{
  /// <summary>
  /// Supplies only the file filter and protocol name; loading comes from BaseImpl.
  /// </summary>
  internal class Siemens_S71200Set : BaseImpl
  {
    public override string Filter
    {
      get
      {
        return "CSV格式文件(*.csv)|*.csv|";
      }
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
