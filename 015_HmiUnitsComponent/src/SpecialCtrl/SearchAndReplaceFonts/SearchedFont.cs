/*
 * Holds one found text style, with a display name, its shape and its StringStyle, plus a check
 * flag.
 */
using Hmi.Project.Units.Style;
using Hmi.OBVITEC.Core.Shape;

namespace Hmi.Units.Component.SpecialCtrl.SearchAndReplaceFonts
{
    public class SearchedFont
    {
        public SearchedFont(string name, BaseShape shape, StringStyle css)
        {
            // Every new entry starts unchecked.
            IsChecked = false;
            Name = name;
            Shape = shape;
            Css = css;
        }

        public bool IsChecked { get; set; }
        public string Name { get; set; }
        public BaseShape Shape { get; set; }
        public StringStyle Css { get; set; }

    }
}
