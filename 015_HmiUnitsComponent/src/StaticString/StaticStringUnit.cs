/*
 * Data for a static text display unit. It adds multilingual text, a string style and a border to
 * the movable display unit. The form reads and writes these members.
 */
using Hmi.Project.Units.Comm;
using System;
using Hmi.Project.Res;
using Hmi.Project.Units.Style;
using Hmi.BaseTool;

namespace Hmi.Units.Component.StaticString
{
    [Serializable]
    public class StaticStringUnit : MoveableDisplayUnit
    {
        /// <summary>
        /// The default text is the language lookup of a fixed string.
        /// </summary>
        StringRes text = new StringRes(LanguageHelper.Ins.GetValueFromText("静态字符串"));

        public StringRes Txt
        {
            get { return text; }
            set { text = value; }
        }

        StringStyle css = new StringStyle();

        public StringStyle Css
        {
            get { return css; }
            set { css = value; }
        }

        BorderStyles border = new BorderStyles();

        public BorderStyles Border
        {
            get { return border; }
            set { border = value; }
        }
    }
}
