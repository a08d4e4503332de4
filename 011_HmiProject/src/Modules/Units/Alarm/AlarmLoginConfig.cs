using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.Units.Component.Alarm;
using Newtonsoft.Json;

namespace Hmi.Project.Modules.Units.Alarm
{
    /// <summary>
    /// 报警文件存储位置方式: Project is the path typed in the alarm registration dialog, Dictionary the
    /// project's Data folder; Default (a config saved before the dialog set it) is read as Dictionary.
    /// </summary>
    public enum StoragePosMode
    {
        Default,
        Project,
        Dictionary,
    }

    /// <summary>
    /// The settings the alarm registration dialog (AlarmLoginFrm) reads and writes beside the stored alarm list.
    /// </summary>
    public partial class AlarmConfig
    {
        /// <summary>历史事件存储</summary>
        public bool HistoryMsgIsUsing { get; set; }

        /// <summary>历史事件的输出方式</summary>
        public HistoryMsgConfig HistoryMsgConfig { get; set; } = new HistoryMsgConfig();

        /// <summary>报警文件存储位置 (used when StoragePosMode is Project)</summary>
        public string StoragePos { get; set; } = string.Empty;

        public StoragePosMode StoragePosMode { get; set; }

        /// <summary>实时报警显示区域</summary>
        public AlarmRealTimeArea AlarmRealTimeArea { get; set; } = new AlarmRealTimeArea();

        /// <summary>报警变量表: the variables that alarm entries name by id (ConfigInfo.*VarID)</summary>
        public AlarmVarConfig Config { get; set; } = new AlarmVarConfig();

        [NonSerialized]
        [JsonIgnore]
        private List<AlarmGrp> systemAlarmLst;

        /// <summary>
        /// The alarm groups as the dialog edits them, one per name of EditAlarmGroup, Id = its index;
        /// SaveConfigToFile writes them back.
        /// </summary>
        [JsonIgnore]
        [CompileReflectionIgnoreAttribuate]
        public List<AlarmGrp> SystemAlarmLst
        {
            get { return systemAlarmLst ?? (systemAlarmLst = EditAlarmGroup.Select((name, i) => new AlarmGrp(i, name)).ToList()); }
        }

        /// <summary>
        /// Writes the dialog's groups back into EditAlarmGroup; entries keep their group, renumbered
        /// to its new position.
        /// </summary>
        public void SaveConfigToFile()
        {
            foreach (ConfigInfo info in ConfigInfoLst)
            {
                int index = SystemAlarmLst.FindIndex(g => g.Id == info.AlarmGroupNo);
                if (index >= 0)
                    info.AlarmGroupNo = index;
            }
            EditAlarmGroup = SystemAlarmLst.Select(g => g.Grpdes).ToList();
            systemAlarmLst = null;
        }

        /// <summary>Lists the groups in the combo box, the first one selected.</summary>
        public void SetComboDataSource(ComboBox comboBox)
        {
            comboBox.Items.Clear();
            comboBox.Items.AddRange(SystemAlarmLst.ToArray());
            comboBox.DisplayMember = "Text";
            if (comboBox.Items.Count > 0)
                comboBox.SelectedIndex = 0;
        }

        public object GetValueFromSelCellByKey(DataGridViewRow row, string key)
        {
            return row.Cells[key].Value;
        }

        /// <summary>
        /// Sorts the alarm list by the grid column at this index: column 0 is the check column, the
        /// others are ConfigInfo's properties in order, less the lists (the grid makes no column of
        /// a list), compared as text.
        /// </summary>
        public void AlarmGroupSort(int column, SortOrder order)
        {
            PropertyDescriptor[] props = TypeDescriptor.GetProperties(typeof(ConfigInfo)).Cast<PropertyDescriptor>()
                .Where(p => !typeof(System.Collections.IList).IsAssignableFrom(p.PropertyType)).ToArray();
            if (column < 1 || column > props.Length)
                return;
            PropertyDescriptor prop = props[column - 1];
            Func<ConfigInfo, string> key = c => Convert.ToString(prop.GetValue(c));
            List<ConfigInfo> sorted = (order != SortOrder.Descending ? ConfigInfoLst.OrderBy(key) : ConfigInfoLst.OrderByDescending(key)).ToList();
            ConfigInfoLst.Clear();
            sorted.ForEach(ConfigInfoLst.Add);
        }

        public VarInfo GetVarInfo(int id)
        {
            return Config.VarInfos.Find(v => v.ID == id);
        }

        public VarInfo GetVarInfoByName(string name)
        {
            return Config.VarInfos.Find(v => v.Name == name);
        }

        /// <summary>The variables of the table that this entry names.</summary>
        public List<VarInfo> PrimaryVarInfosByConfig(ConfigInfo info)
        {
            int[] ids = { info.AlarmVarID, info.HighhighhighAlarmVarID, info.HighAlarmVarID, info.HighhighAlarmVarID,
                info.LowlowlowAlarmVarID, info.LowlAlarmVarID, info.LowlowAlarmVarID, info.HighhighLimitVarID, info.HighLimitVarID,
                info.LowlLimitVarID, info.LowlowLimitVarID, info.HighhighhighLimitVarID, info.LowlowlowLimitVarID, info.BitReadVarID, info.ConfirmVarID };
            return Config.VarInfos.FindAll(v => ids.Contains(v.ID));
        }
    }

    public partial class ConfigInfo
    {
        /// <summary>序号 in its group</summary>
        public int NumID { get; set; }
        public int AlarmVarID { get; set; }
        public int HighhighhighAlarmVarID { get; set; }
        public int HighAlarmVarID { get; set; }
        public int HighhighAlarmVarID { get; set; }
        public int LowlowlowAlarmVarID { get; set; }
        public int LowlAlarmVarID { get; set; }
        public int LowlowAlarmVarID { get; set; }
        public int HighhighLimitVarID { get; set; }
        public int HighLimitVarID { get; set; }
        public int LowlLimitVarID { get; set; }
        public int LowlowLimitVarID { get; set; }
        public int HighhighhighLimitVarID { get; set; }
        public int LowlowlowLimitVarID { get; set; }
        public int BitReadVarID { get; set; }
        public int ConfirmVarID { get; set; }

        public ConfigInfo Clone()
        {
            return (ConfigInfo)MemberwiseClone();
        }
    }

    /// <summary>历史事件输出配置</summary>
    [Serializable]
    public class HistoryMsgConfig
    {
        public bool NeedFormWinTime { get; set; }
        public bool Is2Db { get; set; }
        public bool NeedWriteFile { get; set; }
        public bool NeedWritePDF { get; set; }
        public bool IsReportPrint { get; set; }
        public WordReport WordReport { get; set; } = new WordReport();
    }

    [Serializable]
    public class WordReport
    {
        public bool IsMsg { get; set; }
        public bool IsReport { get; set; }
    }

    /// <summary>实时报警显示区域: colours as HTML text, font as FontConverter text, image as a picture key.</summary>
    [Serializable]
    public class AlarmRealTimeArea
    {
        public string BackColor { get; set; } = "White";
        public string BackGroundImage { get; set; }
        public ImageLayout BackGroundImgLayout { get; set; }
        public int W { get; set; } = 220;
        public int H { get; set; } = 60;
        public float TextX { get; set; } = 2;
        public float TextY { get; set; } = 2;
        public string TextFont { get; set; } = "Tahoma, 9pt";
        public string TextColor { get; set; } = "Black";
    }

    [Serializable]
    public class AlarmVarConfig
    {
        public List<VarInfo> VarInfos { get; set; } = new List<VarInfo>();
    }

    /// <summary>报警变量: id, name, type, password and its current value's comment</summary>
    [Serializable]
    public class VarInfo
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public int Type { get; set; }
        public string Password { get; set; }
        public VarValue CurrentValue { get; set; } = new VarValue();
    }

    [Serializable]
    public class VarValue
    {
        public string Comment { get; set; }
    }
}
