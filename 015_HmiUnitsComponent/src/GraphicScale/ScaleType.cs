/*
 * Lists the five shapes a scale can take: two straight and three round.
 */
namespace Hmi.Units.Component.GraphicScale
{
    /// <summary>
    /// 刻度的形状
    /// </summary>
    public enum ScaleType
    {
        Horizontal,
        Vertical,
        UpperSemicircle,
        LowerSemicircle,
        Circular,
    }
}
