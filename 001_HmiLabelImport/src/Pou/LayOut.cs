/*
 * Reads an HMI label file (an XML HMI_Label root holding a header, tables of variables and a CRC16
 * field) and turns its variables into POU labels bound to device registers. ReadVariables
 * deserializes the file and joins the top-level variables of every table into one list.
 * Deserialize adds one label per top-level variable to the caller's list. GetPouLabel recurses
 * through nested Element children to build a label tree, and only childless variables ask
 * GetNewDataVar for a data variable. GetNewDataVar splits the map address into register name and
 * number, looks the register up once per device database, and maps the type name to a bit or word
 * variable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Hmi.Project;
using Hmi.Project.Enums;
using Hmi.Project.Var;
using Hmi.Project.Modules;
using Hmi.Project.Modules.FormDisplayUnit;

namespace Hmi.LabelImport.Pou
{
    [Serializable]
    public class HMIMonVarTableHeader
    {
        [XmlElement("Version")]
        public double Version;
        [XmlElement("ProjectName")]
        public string ProjectName;
    }

    /// <summary>
    /// One variable. Nested Element children of the same type make it a tree of any depth.
    /// </summary>
    [Serializable]
    public class HMIMonVariable
    {
        [XmlAttribute("name")]
        public string Name;

        [XmlAttribute("type")]
        public string Type;

        [XmlAttribute("keep")]
        public bool Keep;

        [XmlAttribute("mapAddress")]
        public string MapAddress;

        [XmlAttribute("modBusAddress")]
        public string ModBusAddress;

        [XmlAttribute("comment")]
        public string Comment;

        [XmlElement("Element")]
        public List<HMIMonVariable> ChildVariable;
    }
    /// <summary>
    /// A named table of Variable elements; ReadVariables skips a table that has no Variable
    /// element, since its list is then null.
    /// </summary>
    [Serializable]
    public class HMIMonVarTable
    {
        [XmlAttribute("plc")]
        public string PLC;
        [XmlAttribute("name")]
        public string Name;

        [XmlElement("Variable")]
        public List<HMIMonVariable> VariableList;
    }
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
        /// Single shared instance with a private constructor, so the register cache in devices is
        /// shared by every caller, Peltaro_XDImportHelper included, and is kept between imports.
        /// </summary>
        public static readonly PouImportHelper Ins = new PouImportHelper();
        private PouImportHelper()
        {
        }

        /// <summary>
        /// Created on first use and keyed by "DbID:regName"; a null lookup result is stored too, so
        /// an unknown register is queried only once.
        /// </summary>
        private Dictionary<string, OuterDeviceRegInfo> devices;

        /// <summary>
        /// Appends rather than replaces, so success and Rows count the whole list, including labels
        /// that were already in it; every top-level variable adds a label, even one left without a
        /// data variable.
        /// </summary>
        public ImportReturn Deserialize(string protocolName, string path, PrjDev prjDev, ref List<PouLabel> labels)
        {
            foreach (var variable in ReadVariables(path))
            {
                labels.Add(GetPouLabel(string.Empty, variable, prjDev));
            }
            return new ImportReturn { success = labels.Count > 0, Rows = labels.Count };
        }

        /// <summary>
        /// The variables of all tables of a .logic file; a file that is not of this layout throws.
        /// </summary>
        internal static List<HMIMonVariable> ReadVariables(string path)
        {
            HMIMonVarTableFileData fileData;
            using (var reader = new StreamReader(path))
            {
                fileData = (HMIMonVarTableFileData)new XmlSerializer(typeof(HMIMonVarTableFileData)).Deserialize(reader);
            }
            // Tbl is null when the file has no Table element; variables come out in file order,
            // top level only, with children still nested inside them.
            return (fileData.Tbl ?? new List<HMIMonVarTable>()).Where(t => t.VariableList != null).SelectMany(t => t.VariableList).ToList();
        }

        /// <summary>
        /// A variable with elements becomes a node of their labels; one without gets its variable
        /// on the device register its map address names, bound by its node path as a POU label (none
        /// when the type or register is unknown).
        /// </summary>
        public PouLabel GetPouLabel(string parentPath, HMIMonVariable hMIMonVariable, PrjDev prjDev)
        {
            var label = new PouLabel
            {
                ParentPath = parentPath,
                NodeName = hMIMonVariable.Name,
                TypeClass = hMIMonVariable.Type,
                Desc = hMIMonVariable.Comment,
                MapAddress = hMIMonVariable.MapAddress
            };
            // An empty Element list counts as no children, so that variable is handled as a leaf.
            if (hMIMonVariable.ChildVariable != null && hMIMonVariable.ChildVariable.Count > 0)
            {
                foreach (var child in hMIMonVariable.ChildVariable)
                {
                    // The child's parent path is this label's NodePath followed by a dot, so names
                    // accumulate down the tree.
                    var subLabel = GetPouLabel(label.NodePath + ".", child, prjDev);
                    subLabel.ParentNode = label;
                    label.SubLabels.Add(subLabel);
                }
            }
            else
            {
                label.DataVarInfo = GetNewDataVar(hMIMonVariable.Type, prjDev, hMIMonVariable.MapAddress);
                // A leaf whose type, address or register is unusable keeps a null DataVarInfo but
                // is still returned and attached.
                if (label.DataVarInfo != null)
                {
                    label.DataVarInfo.UsedLabelName = label.NodePath;
                    label.DataVarInfo.UsedLabelType = LabelUsedType.UsedPouLabel;
                }
            }
            return label;
        }

        /// <summary>
        /// A map address such as "D100" is register D, address 100, of the device's register
        /// table; BOOL, INT, WORD, DINT, DWORD and REAL are held.
        /// </summary>
        internal DataVarInfo GetNewDataVar(string typeClass, PrjDev prjDev, string mapAddr)
        {
            if (string.IsNullOrWhiteSpace(mapAddr))
            {
                return null;
            }
            // Trace: " D100 " trims to "D100", its leading non-digits give "D", and "100" parses
            // to 100; "D" alone or "D10.5" fails the parse and yields null.
            var regName = string.Concat(mapAddr.Trim().TakeWhile(c => !char.IsDigit(c)));
            int addr;
            if (!int.TryParse(mapAddr.Trim().Substring(regName.Length), out addr))
            {
                return null;
            }
            if (devices == null)
            {
                devices = new Dictionary<string, OuterDeviceRegInfo>();
            }
            OuterDeviceRegInfo reg;
            // DbID is part of the key, so the same register name on different device databases is
            // cached separately.
            var key = prjDev.DbID + ":" + regName;
            if (!devices.TryGetValue(key, out reg))
            {
                reg = new ProjectDataBase().GetOuterDeviceRegInfo((short)prjDev.DbID, regName);
                devices[key] = reg;
            }
            // Both bounds are inclusive; with MinAddr 0 and MaxAddr 100, address 100 is accepted
            // and 101 is rejected.
            if (reg == null || addr < reg.MinAddr || addr > reg.MaxAddr)
            {
                return null;
            }
            DataVarInfo dataVar;
            // A null type becomes empty and falls to default, and upper-casing lets "real" match;
            // an unlisted type yields null even though the register was valid.
            switch ((typeClass ?? string.Empty).ToUpper())
            {
                case "BOOL":
                    dataVar = DataVarInfo.BitVar();
                    break;
                // 16-bit types use Word and 32-bit ones use DWord, with the format telling signed,
                // unsigned and float apart; REAL is a DWord with Float format.
                case "INT":
                    dataVar = DataVarInfo.WordVar(0, (short)VarDataTypes.Word, (short)DigitalFmts.Signed);
                    break;
                case "WORD":
                    dataVar = DataVarInfo.WordVar(0, (short)VarDataTypes.Word, (short)DigitalFmts.Unsigned);
                    break;
                case "DINT":
                    dataVar = DataVarInfo.WordVar(0, (short)VarDataTypes.DWord, (short)DigitalFmts.Signed);
                    break;
                case "DWORD":
                    dataVar = DataVarInfo.WordVar(0, (short)VarDataTypes.DWord, (short)DigitalFmts.Unsigned);
                    break;
                case "REAL":
                    dataVar = DataVarInfo.WordVar(0, (short)VarDataTypes.DWord, (short)DigitalFmts.Float);
                    break;
                default:
                    return null;
            }
            // Identifies the register by device, database, register id and the parsed address.
            dataVar.DevId = (short)prjDev.ID;
            dataVar.DBId = (short)prjDev.DbID;
            dataVar.RegType = (short)reg.Rid;
            dataVar.Addr = addr;
            return dataVar;
        }
    }
}
