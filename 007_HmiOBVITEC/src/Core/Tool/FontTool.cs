/*
 * Measures text with Graphics.MeasureString, in the current page units of that Graphics.
 */
using System.Drawing;

namespace Hmi.OBVITEC.Core.Tool
{
    public static class FontTool
    {
        /// <summary>
        /// 文字在给定画布上的显示尺寸
        /// </summary>
        public static SizeF GetStringSize(Graphics g, string text, Font font)
        {
            return g.MeasureString(text, font);
        }
    }
}
