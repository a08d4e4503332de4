/*
 * Declared order fixes the values: 折线 is 0, 点 is 1.
 */
namespace Hmi.Units.Component.XYTrendChart
{
    /// <summary>
    /// 参考线的曲线模式，次序同对话框的“曲线模式”列
    /// </summary>
    public enum LineModeEnum
    {
        折线,
        点,
    }
}
