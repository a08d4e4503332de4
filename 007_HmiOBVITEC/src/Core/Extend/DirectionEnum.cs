/*
 * Four endpoint move directions, numbered 0 (Left) to 3 (Bottom).
 */
namespace Hmi.OBVITEC.Core.Extend
{
    /// <summary>
    /// 控件线条端点移动方向枚举
    /// </summary>
    public enum DirectionEnum
    {
        Left = 0,
        Right = 1,
        Top = 2,
        Bottom = 3,
    }
}
