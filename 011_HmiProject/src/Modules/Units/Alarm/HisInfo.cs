/*
 * Holds one selectable entry whose stored Describe text is shown translated through
 * LanguageHelper, while translated text written back is mapped to its untranslated key.
 */
using Hmi.BaseTool;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Hmi.Project.Modules.Units.Alarm
{
    [Serializable]
    public class HisInfo
    {
        /// <summary>
        /// 是否勾选
        /// </summary>
        public bool IsSelect { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Describe { get; set; }

        /// <summary>
        /// Left out of JSON so that only Describe is saved; this property is computed from it.
        /// </summary>
        [JsonIgnore]
        public string DescribeDisplay
        {
            get
            {
                return LanguageHelper.Ins.GetValueFromText(Describe);
            }
            set
            {
                List<string> strings = new List<string>()
                {
                    "序号",
                    "报警触发日期",
                    "报警触发时间",
                    "报警信息",
                    "报警次数",
                    "确认时间",
                    "报警恢复时间"
                };

                // The first fixed text whose translation equals the value is stored untranslated
                // in Describe.
                for (int i = 0; i < strings.Count; i++)
                {
                    if (string.Equals(LanguageHelper.Ins.GetValueFromText(strings[i]), value))
                    {
                        Describe = strings[i];
                        return;
                    }
                }

                // Text that matches no translation is stored as given.
                Describe = value;
            }
        }


    }
}
