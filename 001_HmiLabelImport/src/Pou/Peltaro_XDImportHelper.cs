using System.Collections.Generic;
using System.Xml.Serialization;
using Hmi.Project.Var;
using Hmi.Project.Modules;
using Hmi.Project.Modules.FormDisplayUnit;

namespace Hmi.LabelImport.Pou
{
    /// <summary>
    /// Reads the same HMIMonVariable file model as PouImportHelper but yields DataVarLabel entries
    /// instead of PouLabel ones.
    /// </summary>
    public class Peltaro_XDImportHelper
    {
        public static readonly Peltaro_XDImportHelper Ins = new Peltaro_XDImportHelper();

        private Dictionary<string, OuterDeviceRegInfo> devices;


        public ImportReturn Deserialize(string protocolName, string path, PrjDev prjDev, ref List<DataVarLabel> labels)
        {
            return null;
        }

        /// <summary>
        /// Takes the list by ref so nested child variables can be added to the caller's list.
        /// </summary>
        private void GetDataVarLabels(string parentPath, HMIMonVariable hMIMonVariable, PrjDev prjDev, ref List<DataVarLabel> labelList)
        {
        }

        private DataVarInfo GetNewDataVar(string name, string typeClass, PrjDev prjDev, string mapAddr)
        {
            return null;
        }
    }
}
