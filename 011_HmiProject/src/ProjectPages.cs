/*
 * Holds the project's screens in six tables, one per page type, plus a global window and the map
 * of shared shapes. Each page type owns a range of screen numbers given by PageTypeInfos, and a
 * PageType value doubles as its table's index in Screens. NewScreens builds one empty table per
 * type, sorted by screen number.
 */
using Hmi.Project.Units;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Hmi.Project
{
    /// <summary>
    /// 工程的画面：按画面类型分组的画面表、全局窗口与公共图元
    /// </summary>
    [Serializable]
    public class ProjectPages
    {
        /// <summary>
        /// 画面类型，数值为 Screens 的下标
        /// </summary>
        public enum PageType
        {
            UserScreen = 0,
            UserWindow = 1,
            ScreenTemplate = 2,
            WindowTemplate = 3,
            SysScreen = 4,
            SysWindow = 5,
            /// <summary>
            /// PageTypeCount and MaxPage are both 6: the number of real types and the number of
            /// tables NewScreens creates.
            /// </summary>
            PageTypeCount = 6,
            MaxPage = 6,
        }

        /// <summary>
        /// 画面类型的名称与起始编号，类型 i 占 [offset(i), offset(i+1))，最后一项只是上界
        /// </summary>
        public struct PageTypeInfo
        {
            public string name;
            public int offset;

            public PageTypeInfo(string name, int offset)
            {
                this.name = name;
                this.offset = offset;
            }
        }

        /// <summary>
        /// Seven entries cover six types, because the seventh only closes the last range: system
        /// windows take 25001 up to 125000.
        /// </summary>
        public static readonly PageTypeInfo[] PageTypeInfos = new PageTypeInfo[]
        {
            new PageTypeInfo("用户画面", 1),
            new PageTypeInfo("用户窗体", 5001),
            new PageTypeInfo("画面模板", 10001),
            new PageTypeInfo("窗体模板", 15001),
            new PageTypeInfo("系统画面", 20001),
            new PageTypeInfo("系统窗体", 25001),
            new PageTypeInfo("", 125001),
        };

        /// <summary>
        /// 各类型的画面表；读入的表换掉新建的空表，不接在其后
        /// </summary>
        [JsonProperty(ObjectCreationHandling = ObjectCreationHandling.Replace)]
        public List<SortedList<int, HMIWindow>> Screens = NewScreens();

        public HmiGlobalWindow GlobalWindow = new HmiGlobalWindow();

        /// <summary>
        /// 公共图元：公共编号 -> 画面编号 -> 图元名
        /// </summary>
        public Dictionary<int, Dictionary<int, List<string>>> CommonShapes = new Dictionary<int, Dictionary<int, List<string>>>();

        public static List<SortedList<int, HMIWindow>> NewScreens()
        {
            var screens = new List<SortedList<int, HMIWindow>>((int)PageType.MaxPage);
            // Capacity is the number passed to the constructor (6 here) and no add exceeds it, so
            // the loop adds exactly one table per page type.
            for (int i = 0; i < screens.Capacity; i++)
            {
                screens.Add(new SortedList<int, HMIWindow>());
            }
            return screens;
        }
    }
}
