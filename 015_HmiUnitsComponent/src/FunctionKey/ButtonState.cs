namespace Hmi.Units.Component.FunctionKey
{
    /// <summary>
    /// 多功能键的两态：Up 为按下时执行的函数与第一张图片，Down 为松开时的；Max 为态数
    /// </summary>
    public enum ButtonState
    {
        Up,
        Down,
        Max
    }
}
