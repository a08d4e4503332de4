/*
 * Declares the choices for a bar graphic: its shape, the growth direction for a bar or an arc, and
 * which side its scale sits on. Members take implicit values from 0 in declaration order.
 */
namespace Hmi.Units.Component.GraphicBar
{
    /// <summary>棒图形状：条形或圆环</summary>
    public enum BarShapeType
    {
        Bar,
        Arc,
    }

    /// <summary>条形的增长方向</summary>
    public enum BarDirection
    {
        BarDirUp,
        BarDirDown,
        BarDirLeft,
        BarDirRight,
    }

    /// <summary>圆环的增长方向</summary>
    public enum BarArcDirection
    {
        Clockwise,
        AntiClockwise,
    }

    /// <summary>刻度的位置：左（上）侧或右（下）侧</summary>
    public enum RelatedGraduateSeatType
    {
        SeatSet0,
        SeatSet1,
    }
}
