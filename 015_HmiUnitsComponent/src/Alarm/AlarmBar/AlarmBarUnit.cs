/*
 * Holds the settings of an alarm bar: a group range, a notice variable, sort, date and time format
 * codes, font, border, fill, transparency and move speed, plus an optional list of multi-language
 * entries. All are plain fields with defaults, and their setters accept any value without checks.
 * Each AlarmBarMultiLan entry stores a fixed key in Project and shows its localized text through
 * ProjectDisplay. Only Project is written to JSON, and the display text is rebuilt from it on
 * read.
 */
using Hmi.BaseTool;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Hmi.Project.Enums;
using Hmi.Project.Units.Style;
using System.ComponentModel;
using Hmi.Project.Units.Comm;
using Hmi.Project.Var;
using Hmi.Project.Res;

namespace Hmi.Units.Component.Alarm.AlarmBar
{
    [Serializable]
    public class AlarmBarUnit : MoveableDisplayUnit
    {
        /// <summary>
        /// Default group range is 0 to 254. Nothing here checks that From stays at or below To.
        /// </summary>
        private int groupScopeFrom = 0;
        public int GroupScopeFrom { get => groupScopeFrom; set => groupScopeFrom = value; }

        private int groupScopeTo = 254;
        public int GroupScopeTo { get => groupScopeTo; set => groupScopeTo = value; }

        private DataVarIdRef alarmNoticeVarId = new DataVarIdRef();
        public DataVarIdRef AlarmNoticeVarId { get => alarmNoticeVarId; set => alarmNoticeVarId = value; }
        private bool isUseMultiLanguage = false;
        public bool IsUseMultiLanguage { get => isUseMultiLanguage; set => isUseMultiLanguage = value; }

        /// <summary>
        /// The BindingList raises change events when entries are added or removed.
        /// </summary>
        private BindingList<AlarmBarMultiLan> multiLanConfigLst = new BindingList<AlarmBarMultiLan>();
        public BindingList<AlarmBarMultiLan> MultiLanConfig
        {
            get
            {
                return multiLanConfigLst;
            }
            set { multiLanConfigLst = value; }
        }

        private int sortMode = 0;
        public int SortMode { get => sortMode; set => sortMode = value; }

        private int dateFormate = 0;
        public int DateFormat { get => dateFormate; set => dateFormate = value; }
        private int timeFormate = 0;
        public int TimeFormat { get => timeFormate; set => timeFormate = value; }

        private StringStyle alarmBarFont = new StringStyle()
        { Fonts = new XJFont() { IsFontFixed = true } };
        public StringStyle AlarmBarFont { get => alarmBarFont; set => alarmBarFont = value; }


        private bool isBorder = true;
        public bool IsBorder { get => isBorder; set => isBorder = value; }

        private int borderColor = 0xFFFFFF;
        public int BorderColor { get => borderColor; set => borderColor = value; }
        private bool isFill = true;
        public bool IsFill { get => isFill; set => isFill = value; }
        private int fillColor = 0xFFFFFF;
        public int FillColor { get => fillColor; set => fillColor = value; }
        private float transparency = 0;
        public float Transparency { get => transparency; set => transparency = value; }

        private int moveSpeed = 1;
        public int MoveSpeed
        {
            get
            {
                return moveSpeed;
            }
            set { moveSpeed = value; }
        }
    }

    /// <summary>
    /// One multi-language entry. Project keeps the fixed key that is saved, and ProjectDisplay
    /// converts between that key and its localized text.
    /// </summary>
    [Serializable]
    public class AlarmBarMultiLan
    {
        /// <summary>
        /// 工程显示文本
        /// JsonIgnore属性不会被写入到序列化里面
        /// </summary>
        [JsonIgnore]
        public string ProjectDisplay
        {
            get
            {
                return LanguageHelper.Ins.GetValueFromText(this.Project);
            }
            set
            {
                // Reverse lookup: each fixed key is translated, and the first whose translation
                // equals the input is stored. For example, if GetValueFromText("报警次数") returns the
                // typed text, then Project becomes "报警次数".
                List<string> list = new List<string>()
                {
                 "序号","触发日期","触发时间","报警信息","报警次数"
                };
                for(int i = 0; i < list.Count; i++)
                {
                    var result = LanguageHelper.Ins.GetValueFromText(list[i]);
                    if (string.Equals(result, value))
                    {
                        this.Project = list[i];
                        return;
                    }
                }
                // If no translation matches, the text is stored unchanged as the key.
                this.Project = value;
            }
        }
        /// <summary>
        /// 工程显示文本
        /// </summary>
        public string Project { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Describe { get; set; }
        /// <summary>
        /// 设置，设置按钮的显示文本
        /// </summary>
        public string Setting
        {
            // Always returns the same text and has no setter.
            get => "...";
        }

        StringRes _Res = new StringRes();
        /// <summary>
        /// 多语言资源对象
        /// </summary>
        public StringRes Res
        {
            get => _Res;
            set => _Res = value;
        }
        /// <summary>
        /// 是否选择显示
        /// </summary>
        public bool IsSelect { get; set; } = true;

    }
}
