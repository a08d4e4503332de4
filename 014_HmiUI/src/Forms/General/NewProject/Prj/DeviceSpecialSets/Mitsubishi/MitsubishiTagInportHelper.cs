/*
 * Reads Mitsubishi label exports into model objects: GX Works2 or GX Works3 CSV files, or GX
 * Works3 PLCopen XML. Each model is converted with its class's ConvertModelToDatavarLabel, using
 * the protocol from InportConfigData and the device selected on the page. Non-null results are
 * appended to the caller's list. The whole file is parsed before the selected device is checked,
 * so with no device selected nothing is added. The CSV paths expect one row before the header row,
 * and the XML path goes on only when the project's PLC type is FX5U.
 */
using CsvHelper;
using CsvHelper.Configuration;
using Hmi.Project.Modules;
using Hmi.Project.Var;
using System.Collections.Generic;
using System.Xml;
using Hmi.BaseTool;
using System.Windows.Forms;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Mitsubishi
{
    static class MItsubishiImportHelper
    {
        /// <summary>
        /// T must be a CsvHelper map for MitsubishiGX2LabelModel, such as FX3UMap, because records
        /// are read as that type by header name.
        /// </summary>
        public static void InportGX2Label<T>(List<DataVarLabel> labellist, DeviceSelectPage parentPage, CsvReader csvReader, InportConfigData inportConfigData) where T: ClassMap
        {
            List<MitsubishiGX2LabelModel> mitsubishiModel = new List<MitsubishiGX2LabelModel>();
            csvReader.Context.RegisterClassMap<T>();
            // The first row is consumed (its first field is read into importfilepath), the second
            // row becomes the header, and each later row is one label.
            csvReader.Read();
            var importfilepath = csvReader.GetField<string>(0);
            csvReader.Read();//列名
            csvReader.ReadHeader();
            while (csvReader.Read())
            {
                var modelinstance = csvReader.GetRecord<MitsubishiGX2LabelModel>();
                mitsubishiModel.Add(modelinstance);
            }

            // Rows that fail to convert come back as null and are left out, so the list grows only
            // by labels whose register and address were accepted.
            var selecteddev = parentPage.GetSelectedDev();
            if (selecteddev == null)
            {
                return;
            }
            foreach (var item in mitsubishiModel)
            {
                var datavarlabel = MitsubishiGX2LabelModel.ConvertModelToDatavarLabel(item, inportConfigData.ProtocolName, selecteddev);
                if (datavarlabel != null)
                {
                    labellist.Add(datavarlabel);
                }
            }
        }

        /// <summary>
        /// T must map MitsubishiGX3LabelModel properties to the GX Works3 CSV headers; all
        /// conversion rules are in ConvertModelToDatavarLabel.
        /// </summary>
        public static void InportGX3LabelCsv<T>(List<DataVarLabel> labellist, DeviceSelectPage parentPage, CsvReader csvReader, InportConfigData inportConfigData) where T: ClassMap
        {
            List<MitsubishiGX3LabelModel> mitsubishiModel = new List<MitsubishiGX3LabelModel>();
            csvReader.Context.RegisterClassMap<T>();
            // As in the GX2 path, row one is skipped and row two is read as the header before the
            // data rows.
            csvReader.Read();
            csvReader.Read();//列名
            csvReader.ReadHeader();
            while (csvReader.Read())
            {
                var modelinstance = csvReader.GetRecord<MitsubishiGX3LabelModel>();
                mitsubishiModel.Add(modelinstance);
            }

            var selecteddev = parentPage.GetSelectedDev();
            if (selecteddev == null)
            {
                return;
            }
            foreach (var item in mitsubishiModel)
            {
                var datavarlabel = MitsubishiGX3LabelModel.ConvertModelToDatavarLabel(item, inportConfigData.ProtocolName, selecteddev);
                if (datavarlabel != null)
                {
                    labellist.Add(datavarlabel);
                }
            }
        }

        public static void InportGX3LabelXML(List<DataVarLabel> labellist, DeviceSelectPage parentPage, XmlDocument xmlContent, InportConfigData inportConfigData)
        {
            // Elements in the PLCopen TC6 namespace can only be matched in XPath 1.0 through a
            // bound prefix, so every path below uses "ns:".
            XmlNamespaceManager ns = new XmlNamespaceManager(xmlContent.NameTable);
            ns.AddNamespace("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            ns.AddNamespace("xsd", "http://www.w3.org/2001/XMLSchema");
            ns.AddNamespace("ns", "http://www.plcopen.org/xml/tc6_0201");
            XmlNodeList nodes = xmlContent.SelectNodes("/ns:project/ns:addData/ns:data/ns:projectPlcType", ns);

            string plcMode = string.Empty;
            // If more than one projectPlcType node is found, the last node's name attribute
            // decides the PLC type.
            foreach (XmlNode node in nodes)
            {
                if (node.Name == "projectPlcType")
                {
                    plcMode = node.Attributes["name"].Value;
                }
            }

            // Any other type, including a file with no projectPlcType node, shows a localized
            // message and adds no labels.
            if (plcMode != "FX5U")
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("所选的文件并非FX5U型号文件"));
                return;
            }

            //全局变量
            var globalVarNode = xmlContent.SelectNodes(@"/ns:project/ns:instances/ns:configurations//ns:variable", ns);

            List<XmlVariableHelpStruct> variableNodes = new List<XmlVariableHelpStruct>();
            foreach (XmlNode item in globalVarNode)
            {
                variableNodes.Add(new XmlVariableHelpStruct() { LabelType = "VAR_GLOBAL", Node = item });
            }
            var localVarNode = xmlContent.SelectNodes(@"/ns:project/ns:types/ns:pous//ns:variable", ns);//pou下的局部变量
            foreach (XmlNode item in localVarNode)
            {
                variableNodes.Add(new XmlVariableHelpStruct() { LabelType = "VAR", Node = item });
            }

            var mitsubishiModel = DeserializeToGX3Model(variableNodes, ns);

            var selecteddev = parentPage.GetSelectedDev();
            if (selecteddev == null)
            {
                return;
            }
            foreach (var item in mitsubishiModel)
            {
                var datavarlabel = MitsubishiGX3LabelModel.ConvertModelToDatavarLabel(item, inportConfigData.ProtocolName, selecteddev);
                if (datavarlabel != null)
                {
                    labellist.Add(datavarlabel);
                }
            }
        }


        /// <summary>
        /// Skips any variable without a name or address attribute, or whose type element has no
        /// children. The data type is the element name of the type's first child, so
        /// &lt;type&gt;&lt;INT/&gt;&lt;/type&gt; gives "INT".
        /// </summary>
        static List<MitsubishiGX3LabelModel> DeserializeToGX3Model(List<XmlVariableHelpStruct> variableNodes, XmlNamespaceManager namespaceManager)
        {
            List<MitsubishiGX3LabelModel> gx3labels = new List<MitsubishiGX3LabelModel>();
            foreach (var variableNode in variableNodes)
            {
                MitsubishiGX3LabelModel m = new MitsubishiGX3LabelModel();//.NET对象
                if (variableNode.Node.Attributes["name"]==null)
                {
                    continue;
                }
                else
                {
                    m.LabelName = variableNode.Node.Attributes["name"].Value;//变量名称
                    
                    m.LabelType = variableNode.LabelType;//局部变量/全局变量

                    if (variableNode.Node.Attributes["address"] == null)
                    {
                        continue;
                    }
                    m.SoftRegisterAddr = variableNode.Node.Attributes["address"].Value;//软元件地址
                    bool hasDataType = variableNode.Node.SelectSingleNode("./ns:type", namespaceManager).ChildNodes.Count > 0;
                    if (!hasDataType) continue;
                    var datatypenode=variableNode.Node.SelectSingleNode("./ns:type", namespaceManager).ChildNodes[0];
                    m.DataType = datatypenode.Name;//变量类型
                    gx3labels.Add(m);
                }
            }
            return gx3labels;
        }



    }

    /// <summary>
    /// Pairs a variable node with the label class it was collected under, because the XML node
    /// itself does not record that class.
    /// </summary>
    struct XmlVariableHelpStruct
    {
        string labelType;
        XmlNode node;

        public string LabelType
        {
            get { return labelType; }
            set { labelType = value; }
        }
        public XmlNode Node
        {
            get { return node; }
            set { node = value; }
        }
    }
    /// <summary>
    /// ProtocolName is the value the conversions use to look up and cache register lists; the GX2
    /// CSV map is chosen by the generic argument, not by CSVModelName.
    /// </summary>
    class InportConfigData
    {
        string cSVModelName;
        string protocolName;

        public Hmi.LabelImport.NativeConfigInfo NativeConfigInfo { get; } = new Hmi.LabelImport.NativeConfigInfo();

        public string DriverKey { get; set; }

        public string Delimiter { get; set; }

        public string CSVModelName
        {
            get { return cSVModelName; }
            set { cSVModelName = value; }
        }

        public string ProtocolName
        {
            get { return protocolName; }
            set { protocolName = value; }
        }
    }
}
