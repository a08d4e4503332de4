/*
 * Contract for taking a special bar's fill region from an SVG mask, together with two ratio
 * properties for the fill.
 */
using Svg;
using System.Drawing.Drawing2D;

namespace Hmi.Units.Component
{
    /// <summary>
    /// 特殊棒图的填充路径寻找器：从 svg 遮罩中取填充区域，以及填充的起止比例
    /// </summary>
    public interface ISpicialBarPathFinder
    {
        GraphicsPath GetFillGraphicsPathFromMask(SvgDocument mask);

        float MinValueRatio { get; set; }

        float MaxValueRatio { get; set; }
    }
}
