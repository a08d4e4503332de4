using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Hmi.Project.Var;
using Hmi.Project.Modules;
using Hmi.Project.Modules.FormDisplayUnit;

namespace Hmi.LabelImport.Pou
{
    /// <summary>
    /// Header of the file; XmlSerializer reads Version with invariant culture, so a decimal comma
    /// fails to parse.
    /// </summary>
    [Serializable]
    public class HMIMonVarTableHeader
    {
        [XmlElement("Version")]
        public double Version;
        [XmlElement("ProjectName")]
        public string ProjectName;
    }

    [Serializable]
    public class HMIMonVariable
    {
        [XmlAttribute("name")]
        public string Name;

        [XmlAttribute("type")]
        public string Type;

        /// <summary>
        /// XmlSerializer accepts only "true", "false", "1" or "0" here; any other text makes
        /// deserialization fail.
        /// </summary>
        [XmlAttribute("keep")]
        public bool Keep;

        [XmlAttribute("mapAddress")]
        public string MapAddress;

        [XmlAttribute("modBusAddress")]
        public string ModBusAddress;

        [XmlAttribute("comment")]
        public string Comment;

        /// <summary>
        /// Each Element tag becomes a child variable of the same type, so nesting can go to any
        /// depth; with no wrapper tag the elements sit directly inside their parent.
        /// </summary>
        [XmlElement("Element")]
        public List<HMIMonVariable> ChildVariable;
    }
    [Serializable]
    public class HMIMonVarTable
    {
        [XmlAttribute("plc")]
        public string PLC;
        [XmlAttribute("name")]
        public string Name;

        /// <summary>
        /// Variable tags repeat directly inside Table with no wrapping list element.
        /// </summary>
        [XmlElement("Variable")]
        public List<HMIMonVariable> VariableList;
    }
    /// <summary>
    /// Root of the whole file: one header, any number of Table elements and one CRC16 value.
    /// </summary>
    [Serializable]
    //根元素，相当于文件
    [XmlRoot("HMI_Label")]
    public class HMIMonVarTableFileData
    {
        [XmlElement("Header")]
        public HMIMonVarTableHeader Hdr;

        [XmlElement("Table")]
        public List<HMIMonVarTable> Tbl;

        [XmlElement("CRC16")]
        public int CRC16;
    }

    public class HMIMonVarTableSerializer
    {
        /// <summary>
        /// Built once and shared, since each XmlSerializer construction for a type is costly.
        /// </summary>
        static readonly XmlSerializer _xmlSerializer = new XmlSerializer(typeof(HMIMonVarTableFileData));
        public static string Serialize(HMIMonVarTableFileData data)
        {
            return null;
        }

        public static int CalcCRC16(HMIMonVarTableFileData fileData)
        {
            return 0;
        }
    }

    public class PouImportHelper
    {
        /// <summary>
        /// Single shared instance; the private constructor keeps callers from making others.
        /// </summary>
        public static readonly PouImportHelper Ins = new PouImportHelper();
        private PouImportHelper()
        {
        }

        private Dictionary<string, OuterDeviceRegInfo> devices;

        public ImportReturn Deserialize(string protocolName, string path, PrjDev prjDev, ref List<PouLabel> labels)
        {
            return null;
        }

        public PouLabel GetPouLabel(string parentPath, HMIMonVariable hMIMonVariable, PrjDev prjDev)
        {
            return null;
        }

        private DataVarInfo GetNewDataVar(string typeClass, PrjDev prjDev, string mapAddr)
        {
            return null;
        }
    }
}
