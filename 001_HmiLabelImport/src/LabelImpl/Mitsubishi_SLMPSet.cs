/*
 * An SLMP device setting built on Mitsubishi_FX5USet. It inherits that class's CSV import and
 * overrides only the connection configuration.
 */
using Hmi.Core;
using CsvHelper;
using CsvHelper.Configuration;
using static Hmi.LabelImport.LabelOra;
using Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Mitsubishi;
using Hmi.Project.Var;
using Hmi.Project.Modules;
using System.Windows.Forms;

namespace Hmi.LabelImport.LabelImpl
{
  class Mitsubishi_SLMPSet : Mitsubishi_FX5USet
  {
    /// <summary>
    /// The values set here are the same as in the base class's GetInportConfigData, so the import
    /// reads the same maps.
    /// </summary>
    internal override InportConfigData GetInportConfigData()
    {
      var inPortConfigData = new InportConfigData();
      inPortConfigData.NativeConfigInfo.IPAddress = "192.168.1.1:1025";
      inPortConfigData.NativeConfigInfo.PlcStation = 0;
      inPortConfigData.NativeConfigInfo.PlcType = "FX5U";
      inPortConfigData.DriverKey = "SLMP";
      inPortConfigData.ProtocolName = "SLMP";
      inPortConfigData.NativeConfigInfo.FrameType= 4;

      return inPortConfigData;
    }
  }
}
