/*
 * Hands an XML type file to the shared CodeSysImportHelper, which builds the label tree in
 * treeVar. The ImportReturn it gives back is fixed: success false, zero rows and an empty message,
 * whatever the file contained.
 */
using Hmi.Core;
using Hmi.Project.Modules;
using Hmi.Project.Var;
using static Hmi.LabelImport.LabelOra;
using Hmi.LabelImport.CodeSys;

namespace Hmi.LabelImport.LabelImpl
{
  class CodeSys_XS3Set : BaseImpl
  {
    public override string Filter
    {
      get
      {
        return "释放数据文件(*.xml)|*.xml";
      }
    }

    internal override ImportReturn LoadTreeLabels(string path, PrjDev prjDev, ref CodeSysVarLabel treeVar)
    {
      var importReturn = new ImportReturn
      {
        success = false,
        Rows = 0,
        Message = string.Empty
      };

      CodeSysImportHelper.Ins.Deserialize(this.ProtocolName, path, prjDev, ref treeVar);

      return importReturn;
    }

    /// <summary>
    /// Passed to Deserialize as the protocol name. It is virtual, so a subclass can supply its own
    /// name.
    /// </summary>
    protected virtual string ProtocolName
    {
      get
      {
        return "PCLinkCodeSys";
      }
    }
  }
}
