/*
 * Holds one drop-down menu entry. Index and Value are dynamic, so their types are checked only
 * when code uses them at run time.
 */
using System;
using Hmi.Project.Res;

namespace Hmi.Project.Modules.Units.DropDownMenu
{
    /// <summary>
    /// 下拉菜单的一项：序号、值与显示文本。最后一项是其他（error）项，其序号与值为文本。
    /// </summary>
    [Serializable]
    public class MenuContontLst
    {
        /// <summary>
        /// Stores the three arguments as given, without checking them.
        /// </summary>
        public MenuContontLst(dynamic index, dynamic value, StringRes content)
        {
            Index = index;
            Value = value;
            Content = content;
        }

        /// <summary>序号：数字，其他项为 "n(error)"</summary>
        public dynamic Index { get; set; }

        /// <summary>读取变量等于此值时选中本项；其他项为文本</summary>
        public dynamic Value { get; set; }

        /// <summary>本项的文本</summary>
        public StringRes Content { get; set; }

        /// <summary>值按读取变量的类型显示的文本</summary>
        public string ValueDisplay { get; set; }

        /// <summary>第一种语言的默认文本，表格的内容列编辑它</summary>
        public string DefaultTexts0
        {
            // Reads and writes slot 0 of Content.DefaultText directly, so this throws when Content
            // is null.
            get { return Content.DefaultText[0]; }
            set { Content.DefaultText[0] = value; }
        }
    }
}
