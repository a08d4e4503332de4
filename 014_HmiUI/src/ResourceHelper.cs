using System.Drawing;
using System.Drawing.Drawing2D;

namespace Hmi.UI
{
    /// <summary>
    /// Images of the fill patterns that the fill previews draw.
    /// </summary>
    public static class ResourceHelper
    {
        /// <summary>
        /// A 100 by 100 tile of the hatch pattern whose HatchStyle value is style, in foreColor on backColor.
        /// </summary>
        public static Image GetHatchStyleMap(int style, Color foreColor, Color backColor)
        {
            Bitmap map = new Bitmap(100, 100);
            using (Graphics g = Graphics.FromImage(map))
            using (HatchBrush brush = new HatchBrush((HatchStyle)style, foreColor, backColor))
                g.FillRectangle(brush, 0, 0, map.Width, map.Height);
            return map;
        }
    }
}
