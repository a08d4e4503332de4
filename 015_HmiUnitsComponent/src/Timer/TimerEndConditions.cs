namespace Hmi.Units.Component.Timer
{
    /// <summary>
    /// 定时器的结束条件（TimerUnit.EndConditions），与对话框的 rbEndConditions0 到 2 同序
    /// </summary>
    public enum TimerEndConditions
    {
        CloseWindowStop = 0,
        TimeOutStop = 1,
        BitStateStop = 2
    }
}
