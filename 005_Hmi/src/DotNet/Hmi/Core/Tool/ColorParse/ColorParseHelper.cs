using System.Drawing;

namespace DotNet.Hmi.Core.Tool.ColorParse
{
    /// <summary>
    /// Colours kept as ints in the control units. The int is the colour's ARGB value, the same as
    /// Hmi.BaseTool.ConvertHelper.ColorToInt, since units written through one are read through the other.
    /// </summary>
    public static class ColorParseHelper
    {
        public static int RGB2Int(Color color)
        {
            return color.ToArgb();
        }

        public static Color Int2Color(int color)
        {
            return Color.FromArgb(color);
        }
    }
}
