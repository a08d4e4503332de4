/*
 * Imports tags from Siemens XML exports into the project's label list. ImportLabelClick lets the
 * user choose a file, gets a deserializer builder and a label creator for the protocol, converts
 * each resulting DbModel into labels, and passes them all to the page in one call. Deserialize and
 * GetTypeLayOutFromXmlNode parse a global DB export into DbModels, building a layout tree for each
 * member type. They recurse into structs, arrays and user-defined types and cache user-defined
 * types in a static dictionary that ImportLabelClick clears. ConvertToLabel turns one member's
 * layout into labels addressed from the running position, with device fields set through
 * SetDatavarInfoDevdata.
 */
using Hmi.Project.Enums;
using Hmi.Project.Modules;
using Hmi.Project.Modules.FormDisplayUnit;
using Hmi.Project.Var;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut;
using System.Reflection;
using System.IO;
using Hmi.BaseTool;
using Hmi.Project;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens
{
    static class SiemensImportHelper
    {
        /// <summary>
        /// Creates an empty DataVarInfo at address 0 for a variable type. Bit and String get their
        /// own factories, and Byte through DDWord share WordVar, with the enum value cast to short
        /// as the type code and hex display. Any other type returns null.
        /// </summary>
        public static DataVarInfo CreatNewDatavarInfoByDataType(VarDataTypes varDataTypes)
        {
            DataVarInfo dataVarInfo = null;
            switch (varDataTypes)
            {
                case VarDataTypes.Bit:
                    dataVarInfo = DataVarInfo.BitVar(addr: 0);
                    break;
                case VarDataTypes.Byte:
                case VarDataTypes.Word:
                case VarDataTypes.DWord:
                case VarDataTypes.DDWord:
                    dataVarInfo = DataVarInfo.WordVar(0, (short)varDataTypes, (short)DigitalFmts.Hex);
                    break;
                case VarDataTypes.String:
                    dataVarInfo = DataVarInfo.StringVar();
                    break;
            }
            return dataVarInfo;
        }

        /// <summary>
        /// 得到通讯标签的外部设备信息
        /// </summary>
        /// <param name="convertToLabelInputData"></param>
        public static OuterDeviceRegInfo GetOutDeviceRegInfo(ConvertToLabelInputData convertToLabelInputData)
        {
            // Looks up register info in the shared projectDataBase by the selected device's DbID
            // and the DB number string, such as "DB5"; Selecteddev must be set.
            return projectDataBase.GetOuterDeviceRegInfo((short)convertToLabelInputData.Selecteddev.DbID, convertToLabelInputData.DBNumber);
        }

        /// <summary>
        /// 设置通讯标签的外部设备信息
        /// </summary>
        /// <param name="dataVarInfo"></param>
        /// <param name="convertToLabelInputData"></param>
        public static void SetDatavarInfoDevdata(DataVarInfo dataVarInfo, ConvertToLabelInputData convertToLabelInputData)
        {
            // Register info is fetched first because RegType comes from it; the device ID, DB ID
            // and station number come straight from Selecteddev.
            OuterDeviceRegInfo outerDeviceRegInfo = GetOutDeviceRegInfo(convertToLabelInputData);
            dataVarInfo.DevId = (short)convertToLabelInputData.Selecteddev.ID;
            dataVarInfo.DBId = (short)convertToLabelInputData.Selecteddev.DbID;
            dataVarInfo.RegType = (short)outerDeviceRegInfo.Rid;
            dataVarInfo.StaNo = convertToLabelInputData.Selecteddev.StaNo;
        }

        public static void ImportLabelClick(string protocolname, PrjDev dev, DeviceSelectPage parentPage)
        {
            // Clearing the cache makes each import ask again for the files of any user-defined
            // types instead of reusing layouts from an earlier import.
            if (userDefineIDataTypeLayOut != null)
            {
                userDefineIDataTypeLayOut.Clear();
            }
            OpenFileDialog fileChooser = new OpenFileDialog();
            fileChooser.RestoreDirectory = true;
            fileChooser.InitialDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.MyComputer);
            fileChooser.Filter = "xml files (*.xml)|*.xml";
            if (fileChooser.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                SiemensBuilderDirector siemensBuilderDirector = new SiemensBuilderDirector();
                LabelCreaterDirector labelCreaterDirector = new LabelCreaterDirector();
                ILabelCreater labelCreater = labelCreaterDirector.GetCreater(protocolname);
                Builders.ISiemensDeserializerBuilder siemensDeserializerBuilder = siemensBuilderDirector.GetBuilder(protocolname);
                List<DataVarLabel> labels = new List<DataVarLabel>();
                // With the dialog's default single selection, FileNames holds just the chosen
                // path.
                string[] filepathes = fileChooser.FileNames;
                // The outer try covers building and running the deserializer and reports a
                // file-open failure; the inner one covers label creation and AddLabels. A null
                // builder, creator or model list throws inside the matching block and ends in that
                // block's message.
                try
                {
                    List<DbModel> models = siemensDeserializerBuilder.Build().Deserialize(filepathes);
                    try
                    {
                        // Labels from all blocks are collected first and added to the page in one
                        // call, so a failure in any block adds none of them.
                        foreach (DbModel item in models)
                        {
                            DataVarLabel[] dataVarLabels = labelCreater.GetLabel(item, protocolname, dev);
                            labels.AddRange(dataVarLabels);
                        }
                        int count = parentPage.AddLabels(labels);
                        // The message reports the count returned by AddLabels, not labels.Count.
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("成功导入") + string.Format("{0}", count) + LanguageHelper.Ins.GetValueFromText("个标签"));
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine(ex.ToString());
                        Hmi.BaseTool.HMIService.Logging.Info("标签导入失败" + ex.ToString());
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("标签导入失败。"));
                    }
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.ToString());
                    Hmi.BaseTool.HMIService.Logging.Info("打开文件失败" + ex.ToString());
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("打开文件失败。"));
                }

            }
        }

        /// <summary>
        /// Shared by every GetOutDeviceRegInfo call for the life of the process.
        /// </summary>
        private static ProjectDataBase projectDataBase = new ProjectDataBase();

        /// <summary>
        /// Returns the labels of one DbModel as an array, or null when the model has no member
        /// list.
        /// </summary>
        public static DataVarLabel[] GetLabel(DbModel model, string protocoName, PrjDev selecteddev)
        {
            var x = model.GetLabels(protocoName, selecteddev);
            if (x != null)
            {
                return x.ToArray();
            }
            return null;
        }

        /// <summary>
        /// 解析导出的DB块xml文件
        /// </summary>
        /// <param name="protocolName"></param>
        /// <param name="FilePathes"></param>
        /// <returns></returns>
        public static List<DbModel> Deserialize(string protocolName, params String[] FilePathes)
        {
            // Each path that exists becomes one DbModel, in path order, and missing paths are
            // skipped silently. Any exception, such as a missing node or attribute, shows a
            // message and returns null, dropping blocks already parsed.
            try
            {
                List<DbModel> models = new List<DbModel>();
                for (int p = 0; p < FilePathes.Length; p++)
                {
                    string path = FilePathes[p];
                    if (File.Exists(path))
                    {
                        XmlDocument xd = new XmlDocument();
                        xd.Load(path);
                        DbModel dbModel = new DbModel();
                        XmlNodeList attributeNodes = xd.SelectNodes("/Document/SW.Blocks.GlobalDB/AttributeList/Number");
                        // The block number becomes "DB" plus the text of the Number element, so 5
                        // gives "DB5".
                        dbModel.DbNumber = "DB" + attributeNodes[0].ChildNodes[0].Value;
                        List<ISiemensModel> siemensModels = new List<ISiemensModel>();
                        XmlNodeList xnl = xd.SelectNodes("/Document/SW.Blocks.GlobalDB/AttributeList/Interface");
                        // Only the first child of the first child of Interface is walked; each of
                        // its child nodes is read as one member with Name and Datatype attributes.
                        XmlNode xn = xnl[0].ChildNodes[0].ChildNodes[0];
                        foreach (XmlNode item in xn)
                        {
                            ISiemensModel siemensModel = null;
                            // An unknown protocol leaves siemensModel null, so every member is
                            // skipped and the block is still added with an empty member list.
                            switch (protocolName)
                            {
                                case "Siemens_S71200":
                                    siemensModel = new S71200.SiemensS71200Model();
                                    break;
                                case "Siemens_S7300_ETH":
                                    siemensModel = new S7300.SiemensS7300Model();
                                    break;
                            }
                            if (siemensModel != null)
                            {
                                siemensModel.LabelName = item.Attributes["Name"].Value;
                                string typeName = item.Attributes["Datatype"].Value;
                                IDataTypeLayOut typeLayOut = GetTypeLayOutFromXmlNode(typeName, item);
                                // A member whose type cannot be resolved is left out, and
                                // GetLabels then lays out the next member without its bytes.
                                if (typeLayOut != null)
                                {
                                    siemensModel.DataTypeLayOut = typeLayOut;
                                    siemensModels.Add(siemensModel);
                                }
                            }
                        }
                        dbModel.Models = siemensModels;
                        models.Add(dbModel);
                    }
                }
                return models;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                Hmi.BaseTool.HMIService.Logging.Info("标签导入失败" + ex.ToString());
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("文件损坏或格式异常"));
                return null;
            }
        }

        /// <summary>
        /// Keyed by the type name with quotes removed. An entry is added only after all members of
        /// a user type resolve, and the same instance is returned for each later use until
        /// ImportLabelClick clears it.
        /// </summary>
        static Dictionary<string,IDataTypeLayOut> userDefineIDataTypeLayOut = new Dictionary<string, IDataTypeLayOut>();

        /// <summary>
        /// 简单类型在DataTypeLayOut文件夹中定义,如"Bool","Byte","Word","Int"等
        /// 复杂类型结构体在堆栈上创建，如"Struct"
        /// 数组类型在堆栈上创建，如"Array[0..1,0..3] of Int"
        /// 用户自定义类型从UDT类型文件中创建，如果为"_5_db"类型则读取"_5_db.xml"文件
        /// </summary>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public static IDataTypeLayOut GetTypeLayOutFromXmlNode(string dataType, XmlNode item)
        {
            string itemName = item.Attributes["Name"].Value;
            if (!dataType.Contains("\"") || dataType.Contains("Array"))
            {
                object objectType = null;
                if (dataType.Contains("Array"))
                {
                    objectType = Assembly.GetExecutingAssembly().CreateInstance("Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut.ArrayLayOut", false);
                }
                else
                {
                    objectType = Assembly.GetExecutingAssembly().CreateInstance("Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut." + dataType + "LayOut", false);
                }
                if (objectType != null && objectType is IDataTypeLayOut)
                {
                    // Struct members are the child nodes named Member, resolved recursively and
                    // added in document order; one unresolved member makes the whole struct null.
                    if (objectType is StructLayOut)
                    {
                        StructLayOut structLayOut = objectType as StructLayOut;
                        foreach (var subnode in item.ChildNodes)
                        {
                            System.Xml.XmlNode xmlSubNode = subnode as System.Xml.XmlNode;
                            if (xmlSubNode.Name == "Member")
                            {
                                itemName = xmlSubNode.Attributes["Name"].Value;
                                dataType = xmlSubNode.Attributes["Datatype"].Value;
                                IDataTypeLayOut subLayOut = GetTypeLayOutFromXmlNode(dataType, xmlSubNode);
                                if (subLayOut != null)
                                {
                                    structLayOut.SubLayouts.Add(new KeyValuePair<string, IDataTypeLayOut>(itemName, subLayOut));
                                }
                                else
                                {
                                    return null;
                                }
                            }
                        }
                    }
                    else if (objectType is ArrayLayOut)
                    {
                        ArrayLayOut arrayLayOut = objectType as ArrayLayOut;
                        // Parses the bounds between the first brackets. For "Array[0..1,0..3] of
                        // Int", the text "0..1,0..3" splits into two dimensions; each "a..b"
                        // becomes "a.b" and splits to give lengths 2 and 4.
                        int leftIndex = dataType.IndexOf("[");
                        int rightIndex = dataType.IndexOf("]");
                        string dimensionString = dataType.Substring(leftIndex + 1, rightIndex - leftIndex - 1);
                        string[] dimensionArray = dimensionString.Split(',');
                        arrayLayOut.Dimension = dimensionArray.Length;
                        arrayLayOut.Length = new int[arrayLayOut.Dimension];
                        for (int i = 0; i < arrayLayOut.Dimension; i++)
                        {
                            string lowerText = dimensionArray[i].Trim().Replace("..", ".").Split('.')[0];
                            string upperText = dimensionArray[i].Trim().Replace("..", ".").Split('.')[1];
                            int lower = Convert.ToInt32(lowerText);
                            int upper = Convert.ToInt32(upperText);
                            arrayLayOut.Length[i] = upper-lower+1;
                        }

                        // The element type is whatever follows the first "of" and a space, here
                        // "Int". The same XML node is passed so that a struct element can read the
                        // Member children under the array node.
                        dataType = dataType.Substring(dataType.IndexOf("of") + 3);
                        IDataTypeLayOut subLayOut = GetTypeLayOutFromXmlNode(dataType, item);
                        if (subLayOut != null)
                        {
                            arrayLayOut.ElementDataTypeLayOut = subLayOut;
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
                return objectType as IDataTypeLayOut;
            }
            else//用户自定义类型，此时需要引入一个外部xml，解析这个外部xml，读取其中的类型
            {
                // The quoted name without its quotes is the key, for example _5_db. A cached
                // layout is returned as is. Otherwise the user picks the type's XML file, whose
                // members are read from the Interface path under SW.Types.PlcStruct and resolved
                // recursively.
                string UITies = dataType.Replace("\"","");
                if (userDefineIDataTypeLayOut.ContainsKey(UITies))
                {
                    return userDefineIDataTypeLayOut[UITies];
                }
                else
                {
                    OpenFileDialog fileChooser = new OpenFileDialog();
                    fileChooser.RestoreDirectory = true;
                    fileChooser.InitialDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.MyComputer);
                    fileChooser.Filter = "xml files (*.xml)|*.xml";
                    fileChooser.Title = "请选择" + UITies + "对应的文件";
                    if (fileChooser.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        string filepath = fileChooser.FileName;

                        if (File.Exists(filepath))
                        {
                            UserDefineLayOut userDefineLayOut = new UserDefineLayOut();
                            XmlDocument xd = new XmlDocument();
                            xd.Load(filepath);
                            XmlNodeList xnl = xd.SelectNodes("/Document/SW.Types.PlcStruct/AttributeList/Interface");
                            foreach (XmlNode memberNode in xnl[0].ChildNodes[0].ChildNodes[0])
                            {
                                itemName = memberNode.Attributes["Name"].Value;
                                dataType = memberNode.Attributes["Datatype"].Value;
                                IDataTypeLayOut subLayOut = GetTypeLayOutFromXmlNode(dataType, memberNode);
                                if (subLayOut != null)
                                {
                                    userDefineLayOut.SubLayouts.Add(new KeyValuePair<string, IDataTypeLayOut>(itemName, subLayOut));
                                }
                                else
                                {
                                    // One unresolved member returns null without caching, so the
                                    // next use of this type prompts again.
                                    return null;
                                }
                            }
                            userDefineIDataTypeLayOut.Add(UITies, userDefineLayOut);
                            return userDefineLayOut;
                        }
                    }
                }
                // Cancelling the dialog or choosing a missing file returns null, so the member
                // using this type, and any struct or array holding it, is dropped.
                return null;
            }
        }

        /// <summary>
        /// 转换成标签
        /// </summary>
        /// <param name="labelName"></param>
        /// <param name="dataTypeLayOut"></param>
        /// <param name="convertToLabelInputData"></param>
        /// <param name="dataVarLabels"></param>
        /// <returns>
        /// 返回值IsBit:是否为位变量；ByteOccupied:映射的S7200的DB块中占用的字符数,IsBit为true时忽略ByteOccupied
        /// </returns>
        public static ConvertToLabelResult ConvertToLabel(string labelName, IDataTypeLayOut dataTypeLayOut, ConvertToLabelInputData convertToLabelInputData, out DataVarLabel[] dataVarLabels)
        {
            Debug.WriteLine("SiemensImportHelper,ConvertToLabel,labelName:" + labelName + " DataTypeName:" + dataTypeLayOut.DataTypeName);
            ConvertToLabelResult result = new ConvertToLabelResult();
            if (dataTypeLayOut.IsArray)
            {
                ArrayLayOut arrayDataType = dataTypeLayOut as ArrayLayOut;
                if (arrayDataType == null)
                {
                    // A layout that claims IsArray but is not an ArrayLayOut throws instead of
                    // being skipped, which lands in the caller's exception handling.
                    throw new Exception(string.Format("DataTypeLayOut转换失败,IsArray:{0}", dataTypeLayOut.IsArray));
                }
                List<DataVarLabel> labels = arrayDataType.GetLabels(convertToLabelInputData, labelName);
                if (labels == null)
                {
                    dataVarLabels = null;
                    return new ConvertToLabelResult();
                }
                dataVarLabels = labels.ToArray();
                result.ByteOccupied = arrayDataType.OccupiedByteCount;
                result.IsBit = false;
            }
            else if (dataTypeLayOut.IsStruct)
            {
                AbstractStructLayOut structDataType = dataTypeLayOut as AbstractStructLayOut;
                if (structDataType == null)
                {
                    throw new Exception(string.Format("DataTypeLayOut转换失败,IsArray:{0}", dataTypeLayOut.IsArray));
                }
                List<DataVarLabel> labels = structDataType.GetLabels(convertToLabelInputData, labelName);
                if (labels == null)
                {
                    dataVarLabels = null;
                    return new ConvertToLabelResult();
                }
                dataVarLabels = labels.ToArray();
                result.ByteOccupied = structDataType.OccupiedByteCount;
            }
            else
            {
                // The label comes from the layout and its DataVar from the matched variable type;
                // device fields and the address are then filled in.
                dataVarLabels = new DataVarLabel[1];
                dataVarLabels[0] = dataTypeLayOut.CreatNewLabel();
                dataVarLabels[0].LabelName = labelName;
                dataVarLabels[0].DataVar = CreatNewDatavarInfoByDataType(dataTypeLayOut.MatchedVarDatatype);
                
                if (dataTypeLayOut.IsBit == true)
                {
                    SetDatavarInfoDevdata(dataVarLabels[0].DataVar,convertToLabelInputData);
                    dataVarLabels[0].DataVar.Addr = convertToLabelInputData.StartDbByteNumber;
                    // Addr is the byte and Addr2 the bit. The running BitOffset is used only when
                    // the previous member was a bit, so a bit after a non-bit sits at bit 0. For
                    // example, the third Bool in a run from byte 4 gets Addr 4 and Addr2 2.
                    if (convertToLabelInputData.IsPreModelBit)
                    {
                        dataVarLabels[0].DataVar.Addr2 = convertToLabelInputData.BitOffset;
                    }
                    else
                    {
                        dataVarLabels[0].DataVar.Addr2 = 0;
                    }
                    dataVarLabels[0].DataVar.Count = 1;
                    // A bit reports 0 bytes and leaves moving the byte and bit position to the
                    // caller.
                    result.ByteOccupied = 0;
                    result.IsBit = true;
                }
                else
                {
                    SetDatavarInfoDevdata(dataVarLabels[0].DataVar,convertToLabelInputData);
                    dataVarLabels[0].DataVar.Addr = convertToLabelInputData.StartDbByteNumber;
                    // Count and ByteOccupied are both the layout's byte count. For example, a
                    // 2-byte layout at offset 4 gets Addr 4 and Count 2, and the caller moves on
                    // to offset 6.
                    dataVarLabels[0].DataVar.Count = dataTypeLayOut.OccupiedByteCount;
                    result.ByteOccupied = dataTypeLayOut.OccupiedByteCount;
                    result.IsBit = false;
                }
            }
            return result;
        }
    }
}
