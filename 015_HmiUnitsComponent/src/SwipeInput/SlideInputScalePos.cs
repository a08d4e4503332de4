namespace Hmi.Units.Component.SwipeInput
{
    /// <summary>
    /// 刻度的位置（SwipeInputUnit.ScalePos），对话框以 0 为上、1 为下
    /// </summary>
    public enum SlideInputScalePos
    {
        Up = 0,
        Down = 1
    }
}
