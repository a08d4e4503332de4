/*
 * Describes a CSV-import function action and the small setting types it is built from.
 * ImportCSVFunc names a destination variable, the file location (FilePos), the file name
 * (FileName), a data size and a list of DataContent columns, plus status, result, progress and
 * size variables. InitVarInfos, UpdateVarIdRef and RemoveVarIdRef walk these references in step.
 * The position and name variables get defaults or are registered only when FilePos.Pos is 3 or
 * FileName.Style is 2, and UpdateVarIdRef clears them otherwise. DataContent stores its type and
 * format as enums and offers string forms of them, used among other things to compute a numeric
 * length.
 */
using Hmi.BaseTool;
using Hmi.Project.Enums;
using Hmi.Project.Var;
using Hmi.Units.Component.FunctionKey;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Hmi.Units.Component.FunctionDomain
{
    [Serializable]
    public class ImportCSVFunc:BaseFuncRes
    {
        private DataVarIdRef orgVarIdRef = new DataVarIdRef();
        private FilePos fileAddr = new FilePos();
        private FileName nameType = new FileName();
        private int dataSize = 100;
        private DataVarIdRef sizeVarIdRef = new DataVarIdRef();
        /// <summary>
        /// Column descriptions for the imported data; the list starts empty and none of the
        /// variable-reference methods touch it.
        /// </summary>
        private List<DataContent> dataContents = new List<DataContent>();
        private DataVarIdRef statusVarRef = new DataVarIdRef();
        private DataVarIdRef resultVarRef = new DataVarIdRef();
        private DataVarIdRef progressVarRef = new DataVarIdRef();

        public ImportCSVFunc(int func) : base(func)
        {                     
        }

        public DataVarIdRef OrgVarIdRef
        {
            get { return orgVarIdRef; }
            set { orgVarIdRef = value; }
        }
        public FilePos FileAddr
        {
            get { return fileAddr; }
            set { fileAddr = value; }
        }
        public FileName NameType
        {
            get { return nameType; }
            set { nameType = value; }
        }

        public int DataSize
        {
            get { return dataSize; }
            set { dataSize = value; }
        }

        public DataVarIdRef SizeVarIdRef
        {
            get { return sizeVarIdRef; }
            set { sizeVarIdRef = value; }
        }
        public List<DataContent> DataContents
        {
            get { return dataContents; }
            set { dataContents = value; }
        }
        public DataVarIdRef StatusVarRef
        {
            get { return statusVarRef; }
            set { statusVarRef = value; }
        }
        public DataVarIdRef ResultVarRef
        {
            get { return resultVarRef; }
            set { resultVarRef = value; }
        }
        public DataVarIdRef ProgressVarRef
        {
            get { return progressVarRef; }
            set { progressVarRef = value; }
        }

        public override void SetTitle()
        {
            base.SetTitle();
            // The caption is the localized label followed directly by the destination variable's
            // display name.
            title = LanguageHelper.Ins.GetValueFromText("导入CSV To") + PartHelper.GetVarInfoName(orgVarIdRef.VarInfo);
        }

        public override void InitVarInfos()
        {
            base.InitVarInfos();
            if (orgVarIdRef.IsEmpty)
            {
                orgVarIdRef.VarInfo = DataVarInfo.WordVar(0);
            }
            // Set after the default is assigned, so it applies both to a newly created destination
            // variable and to one that already existed.
            orgVarIdRef.VarInfo.IsAllowCompile = false; 
            // A position variable is needed only when Pos is 3. For other positions an empty
            // PosVar stays empty here and is cleared in UpdateVarIdRef.
            if (fileAddr.Pos == 3 && fileAddr.PosVar.IsEmpty)
            {
                fileAddr.PosVar.VarInfo = DataVarInfo.WordVar(0);
            }
            // Likewise, a name variable gets a default only when Style is 2.
            if (nameType.Style == 2 && nameType.NameVar.IsEmpty)
            {
                nameType.NameVar.VarInfo = DataVarInfo.WordVar(0);
            }                   
        }

        public override void UpdateVarIdRef(string ctrlName)
        {
            base.UpdateVarIdRef(ctrlName);
            Update(orgVarIdRef, ctrlName);
            // The current mode decides whether the reference is kept. For example, after switching
            // from Pos 3 to Pos 0, the PosVar left over from the earlier setting is cleared
            // instead of registered.
            if (fileAddr.Pos == 3) Update(fileAddr.PosVar, ctrlName); else fileAddr.PosVar.Clear();
            if (nameType.Style == 2) Update(nameType.NameVar, ctrlName); else nameType.NameVar.Clear();
            Update(statusVarRef, ctrlName);
            Update(resultVarRef, ctrlName);
            Update(progressVarRef, ctrlName);
            Update(sizeVarIdRef, ctrlName); 
        }

        public override void RemoveVarIdRef()
        {
            base.RemoveVarIdRef();
            // Every reference is cleared whatever the current Pos or Style. The mode numbers and
            // the file name text therefore survive while their variables do not.
            if (!orgVarIdRef.IsEmpty) orgVarIdRef.Clear();
            if (!fileAddr.PosVar.IsEmpty) fileAddr.PosVar.Clear();
            if (!nameType.NameVar.IsEmpty) nameType.NameVar.Clear();
            if (!statusVarRef.IsEmpty) statusVarRef.Clear();
            if (!resultVarRef.IsEmpty) resultVarRef.Clear();
            if (!progressVarRef.IsEmpty) progressVarRef.Clear();
            if (!sizeVarIdRef.IsEmpty) sizeVarIdRef.Clear();
        }
    }

    /// <summary>
    /// File location setting. Pos holds the location mode, and ImportCSVFunc initializes and
    /// registers PosVar only when Pos is 3.
    /// </summary>
    [Serializable]
    public class FilePos
    {
        private int pos = 0;
        private DataVarIdRef posVar = new DataVarIdRef();

        public int Pos
        {
            get { return pos; }
            set { pos = value; }
        }
        public DataVarIdRef PosVar
        {
            get { return posVar; }
            set { posVar = value; }
        }
    }

    /// <summary>
    /// File name setting. Name defaults to "CE.csv", and ImportCSVFunc initializes and registers
    /// NameVar only when Style is 2.
    /// </summary>
    [Serializable]
    public class FileName
    {
        private string name = "CE.csv";
        private int style = 0;
        private DataVarIdRef nameVar = new DataVarIdRef();

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public int Style
        {
            get { return style; }
            set { style = value; }
        }

        public DataVarIdRef NameVar
        {
            get { return nameVar; }
            set { nameVar = value; }
        }
    }

    /// <summary>
    /// One column of the import layout, with its title, data type, display format and digit counts.
    /// </summary>
    [Serializable]
    public class DataContent
    {
        /// <summary>
        /// A new column defaults to a float value with one element, four integer digits and no
        /// decimals; for example, id 3 gets the title "Title3".
        /// </summary>
        public DataContent(int id)
        {
            Id = id;
            Title ="Title" + id;
            DataType= VarDataTypes.Float;
            DataFmt= DigitalFmts.Float;
            Number = 1;
            IntegerNum = 4;
            DecimalNum = 0;
        }

        public int Id { get; set; }

        public string Title { get; set; }

        public VarDataTypes DataType { get; set; }

        /// <summary>
        /// Excluded from Json.NET output: only DataType is stored, and this string form is derived
        /// from it on each read.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string DataTypeStr {
            get {
                // The four array-like types are shown as their element type plus "_String". The
                // enum value is divided by 32 with integer division, cast back to VarDataTypes and
                // formatted. Every other type uses its plain enum name.
                if (DataType == VarDataTypes.Bytes ||
                    DataType == VarDataTypes.Words ||
                    DataType == VarDataTypes.DWords ||
                    DataType == VarDataTypes.DDWords)
                {
                    var type = (VarDataTypes)((int)DataType / 32);
                    return string.Format("{0}_String", type);
                }
                else
                    return DataType.ToString();
            }
            // Reverses the getter. Splitting on '_' and appending "s" to the first part turns
            // "X_String" into "Xs" before parsing, while a name without '_', such as "Float",
            // parses as it is. Null or unparseable text leaves DataType unchanged.
            set {
                if (value == null) return;
                var strs = value.Split('_');
                if (strs.Length > 1) {
                    strs[0] += "s";
                }
                if (strs.Length > 0 && Enum.TryParse<VarDataTypes>(strs[0], out var type)) {
                    DataType = type;
                }
            }
        }

        public DigitalFmts DataFmt { get; set; }

        [Newtonsoft.Json.JsonIgnore]
        public string DataFmtStr {
            get => DataFmt.ToString();
            // Null, or text that TryParse cannot turn into a DigitalFmts value, leaves DataFmt
            // unchanged.
            set {
                if (value == null) return;
                if (Enum.TryParse<DigitalFmts>(value, out var type)) {
                    DataFmt = type;
                }                  
            }
        }
        public int Number { get; set; }

        public int IntegerNum { get; set; }

        public int DecimalNum { get; set; }

        /// <summary>
        /// Computed on each read from the string forms of format and type, so it follows any change
        /// to DataFmt or DataType and is never stored in JSON.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int NumericLen  => ConvertHelper.NumericLen(DataFmtStr,DataTypeStr);
    }



}
