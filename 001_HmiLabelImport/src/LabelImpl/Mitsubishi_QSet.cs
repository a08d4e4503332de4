/*
 * A Q-series setting that keeps Mitsubishi_FX3USet's CSV import. It swaps in an IP endpoint and
 * MCProtocol, which also decides the address maps used.
 */
using Hmi.Core;
using CsvHelper;
using CsvHelper.Configuration;
using static Hmi.LabelImport.LabelOra;
using Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Mitsubishi;
using Hmi.Project.Var;
using Hmi.Project.Modules;

namespace Hmi.LabelImport.LabelImpl
{
  class Mitsubishi_QSet : Mitsubishi_FX3USet
  {
    internal override InportConfigData GetInportConfigData()
    {
      var ret = new InportConfigData();
      //抽象出来的配置文件信息，面向具体的设备，确定具体的协议，应该可以明确PLC的类型
      ret.NativeConfigInfo.IPAddress = "192.168.1.3:2022";
      ret.DriverKey = "MCProtocol";
      ret.ProtocolName = "MCProtocol";
      return ret;
    }
  }
}
