/*
 * Gives a DataVarInfo a label name, a description and flags such as system label, read/write mode,
 * power-off hold and MQTT sync. The CE properties return text passed through LanguageHelper.Ins
 * and are excluded from JSON; their setters discard any value. Datatype and the IsBit, IsByte and
 * IsString checks read the wrapped variable's DataType, and window and control lookups are handed
 * to the ProjectPortVarControl of the ProjectControl singleton.
 */
using System;
using Hmi.Project.Enums;
using Hmi.BaseTool;
using Hmi.Project.Control;
using Newtonsoft.Json;

namespace Hmi.Project.Var
{
    [Serializable]
    public class DataVarLabel
    {
        private bool isSystemLabel = false;
        private int readWriteable = 0;
        private bool powerOffHold = false;
        private bool syncMQTT = false;
        /// <summary>
        /// Starts with an empty DataVarInfo, so the parameterless constructor never leaves DataVar
        /// null; the other constructor can still assign null.
        /// </summary>
        private DataVarInfo dataVarInfo = new DataVarInfo();
        private string labelname = String.Empty;
        private string description = String.Empty;

        public DataVarLabel(string name, DataVarInfo datavar)
        {
            DataVar = datavar;
            LabelName = name;
        }

        public DataVarLabel()
        {
            
        }

        public DataVarInfo DataVar
        {
            get { return dataVarInfo; }
            set { dataVarInfo = value; }
        }

        public bool IsSystemLabel
        {
            get { return isSystemLabel; }
            set { isSystemLabel = value; }
        }

        public bool IsXDXCPouLabel { get; set; }
        public string LabelName
        {
            get { return labelname; }
            set { labelname = value; }
        }

        [JsonIgnore]
        public string LabelNameCE
        {
            get { return LanguageHelper.Ins.GetValueFromText(LabelName); }
            // Assignments are dropped; change LabelName instead.
            set
            {
                
            }
        }
        public string LabelType { get; set; }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        [JsonIgnore]
        public string DescriptionCE
        {
            get { return LanguageHelper.Ins.GetValueFromText(Description); }
            set
            {
                
            }
        }

        public int ReadWriteable
        {
            get { return readWriteable; }
            set { readWriteable = value; }
        }

        public bool PowerOffHold
        {
            get { return powerOffHold; }
            set { powerOffHold = value; }
        }
        [JsonIgnore]
        public VarDataTypes Datatype
        {
            get
            {
                // A null DataVar yields default(VarDataTypes), the enum's zero value, and the Is
                // checks below then compare that value.
                if (dataVarInfo == null)
                    return default(VarDataTypes);
                else
                {
                    return ((VarDataTypes) dataVarInfo.DataType);
                }                  
            }
        }
        [JsonIgnore]
        public bool IsBit
        {
            get
            {
                return Datatype == VarDataTypes.Bit;
            }
        }
        [JsonIgnore]
        public bool IsByte
        {
            get
            {
                // Groups the scalar types Byte, Word, DWord and DDWord; the plural forms fall
                // under IsString.
                return (Datatype == VarDataTypes.Byte || Datatype == VarDataTypes.Word ||
                        Datatype == VarDataTypes.DWord || Datatype == VarDataTypes.DDWord);
            }
        }
        [JsonIgnore]
        public bool IsString
        {
            get
            {
                // Plain String and the plural multi-unit types count as string-like.
                return (Datatype == VarDataTypes.String || Datatype == VarDataTypes.Bytes ||
                        Datatype == VarDataTypes.Words || Datatype == VarDataTypes.DWords ||
                        Datatype == VarDataTypes.DDWords);
            }
        }

        public bool SyncMQTT
        {
            get { return syncMQTT; }
            set { syncMQTT = value; }
        }


        public bool ContainsWindowNo(string winNoStr)
        {
            // Hands the window number text and this label to ProjectPortVarControl; no parsing
            // happens here.
            return ProjectControl.Instance.ProjectPortVarControl.ContainsWindowNo(winNoStr,this);
        }

        public bool ContainsCtrl(string ctrlName)
        {
            return ProjectControl.Instance.ProjectPortVarControl.ContainsCtrl(ctrlName,this);
        }
    }
}
