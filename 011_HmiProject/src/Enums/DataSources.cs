/*
 * Supplies fixed option lists and enumerations whose names give meaning to selection values stored
 * as integers. The list fields in DataSources are built once, when the class is first used, and
 * several entries are translated through LanguageHelper.Ins at that moment. ScreenProtectTime is
 * instead filled on its first read. GeneralEnum and SecurityModEnum name the integer codes for
 * tabs, security modes, write types, cycle units, levels and permissions.
 */
using System.Collections.Generic;
using Hmi.BaseTool;

namespace Hmi.Project.Enums
{
    public class DataSources
    {        
        /// <summary>
        /// Static initializers run only once, so the translated entries reflect the language active
        /// when DataSources is first touched, and a later language change does not update them.
        /// </summary>
        public static List<string> DateFormat = new List<string> { "YYYY/MM/DD", "DD/MM/YYYY", "MM/DD/YYYY", LanguageHelper.Ins.GetValueFromText("YY年MM月DD日") };
        public static List<string> TimeFormat = new List<string> { "HH:MM:SS", "HH:MM", "HH:MM:SS:MS", "HH时MM分SS秒" };
        /// <summary>
        /// List positions act as codes. ConfigInfo.TrigerCondition picks the operator by its stored
        /// TriCondition value, so 0 shows "&lt;" and 5 shows "!=".
        /// </summary>
        public static List<string> TriWordCondition = new List<string> { "<", ">", "<=", ">=", "==", "!=" };
        /// <summary>
        /// ConfigInfo.TrigerCondition also indexes this list by TriCondition when the register is a
        /// bit, so 2 shows "ON-&gt;OFF" and any value above 3 makes the indexer throw.
        /// </summary>
        public static List<string> BitTriCondition = new List<string> {"ON", "OFF", "ON->OFF", "OFF->ON" };
        public static List<string> SampleBitTriCondition = new List<string> { "ON->OFF", "OFF->ON" };
        
        /// <summary>
        /// Stays empty until ScreenProtectTime is first read; the count check means the list is
        /// filled only once.
        /// </summary>
        private static List<string> screenProtectTime = new List<string>();
        public static List<string> ScreenProtectTime 
        { 
            get 
            {
                if (screenProtectTime.Count == 0)
                {
                    // Fills 1441 entries: index 0 holds the translated no-saver text, and each
                    // index i from 1 to 1440 holds i as a string, so a position equals the number
                    // it shows.
                    for (int i = 0; i <= 1440; i++)
                    {
                        if (i == 0) { screenProtectTime.Add(LanguageHelper.Ins.GetValueFromText("无屏幕保护")); }
                        else { screenProtectTime.Add(i.ToString()); }
                    }
                }
                return screenProtectTime; 
            }
        }
        public static List<string> CursorSize = new List<string> { LanguageHelper.Ins.GetValueFromText("20X20(黑)"), LanguageHelper.Ins.GetValueFromText("20X20(白)"), LanguageHelper.Ins.GetValueFromText("30X30(黑)"), LanguageHelper.Ins.GetValueFromText("30X30(白)"), LanguageHelper.Ins.GetValueFromText("40X40(黑)"), LanguageHelper.Ins.GetValueFromText("40X40(白)"), LanguageHelper.Ins.GetValueFromText("50X50(黑)"), LanguageHelper.Ins.GetValueFromText("50X50(白)") };

        public static List<string> SampleStyle = new List<string> { LanguageHelper.Ins.GetValueFromText("周期式"), LanguageHelper.Ins.GetValueFromText("触发式"), LanguageHelper.Ins.GetValueFromText("固定式") };

        //报警查看
        public static List<string> AlarmProjects = new List<string> {"序号", "触发日期", "触发时间", "报警信息", "报警次数", "确认时间", "报警恢复时间" };
    }

    public class GeneralEnum
    {
        /// <summary>
        /// 标签页名称
        /// </summary>
        public enum TabPageName
        {
            基本属性 = 0,           
            显示 = 1,
            外观 = 2,
            安全设置 = 3,
            位置 = 4,
            通知 = 5,
            刻度与标记 = 6,
            数据 = 7,
            查询 = 8,
            窗口 = 9,
        };

        /// <summary>
        /// 安全设置禁用模式
        /// </summary>
        public enum SecuritydisModule
        {
            所有 = 0,
            延时 = 1,
            显示 = 2,
            使能 = 3,
            用户权限 = 4,
        };

        public enum WriteType
        {
            连续 = 0,
            触发 = 1,
            周期 = 2
        };

        /// <summary>
        /// 周期时间单位
        /// </summary>
        public enum CycleUnit
        {
            毫秒 = 0,
            秒 = 1,
            分 = 2
        }

        /// <summary>
        /// 上升/下降沿
        /// </summary>
        public enum TriCondition
        {
            上升沿 = 0,
            下降沿 = 1,
        };

        public enum PwdLevel
        {
            /// <summary>
            /// Numbering starts at 1, so 0 is not a named level.
            /// </summary>
            级别1 = 1,
            级别2 = 2,
            级别3 = 3,
            级别4 = 4,
            级别5 = 5,
            级别6 = 6,
            级别7 = 7,
            级别8 = 8,
            级别9 = 9,
            级别10 = 10,
        };

        /// <summary>
        /// 屏保时间
        /// </summary>
        public enum ScreenSaverTime
        {
            /// <summary>
            /// Values are positions 0 to 8, not durations, so a stored code maps to its name by
            /// order alone.
            /// </summary>
            一分钟 = 0,
            二分钟 = 1,
            三分钟 = 2,
            五分钟 = 3,
            十分钟 = 4,
            十五分钟 = 5,
            二十分钟 = 6,
            半小时 = 7,
            无屏幕保护 = 8
        }
    }

    public class SecurityModEnum
    {
        /// <summary>
        /// 安全权限
        /// </summary>
        public enum LimitRegion
        {
            /// <summary>
            /// There are no explicit values and 无 is 0, so 权限N has the value N in this enum.
            /// </summary>
            无,
            权限1,
            权限2,
            权限3,
            权限4,
            权限5,
            权限6,
            权限7,
            权限8,
            权限9,
            权限10,
            权限11,
            权限12,
            权限13,
            权限14,
            权限15,
            权限16,
            权限17,
            权限18,
            权限19,
            权限20,
            权限21,
            权限22,
            权限23,
            权限24,
            权限25,
            权限26,
            权限27,
            权限28,
            权限29,
            权限30,
        }

        /// <summary>
        /// 安全权限(不包含无)
        /// </summary>
        public enum LimitRegionWithoutNone
        {
            /// <summary>
            /// Without the leading entry, every value is one lower than the same name in
            /// LimitRegion: 权限1 is 0 here and 1 there.
            /// </summary>
            权限1,
            权限2,
            权限3,
            权限4,
            权限5,
            权限6,
            权限7,
            权限8,
            权限9,
            权限10,
            权限11,
            权限12,
            权限13,
            权限14,
            权限15,
            权限16,
            权限17,
            权限18,
            权限19,
            权限20,
            权限21,
            权限22,
            权限23,
            权限24,
            权限25,
            权限26,
            权限27,
            权限28,
            权限29,
            权限30,
        }

        /// <summary>
        /// 隐藏模式
        /// </summary>
        public enum DisPlayMode
        {
            /// <summary>
            /// The only member has the value 1, so 0 has no name in this enum.
            /// </summary>
            隐藏 = 1
        }

        public enum UseState
        {
            /// <summary>
            /// ON is 0 and OFF is 1.
            /// </summary>
            ON,
            OFF,
        }
    }
}
