namespace Hmi.Units.Component.Timer
{
    /// <summary>
    /// 定时器的启动条件（TimerUnit.StartConditions），与对话框的 rbStartConditions0 到 3 同序
    /// </summary>
    public enum TimerStartConditions
    {
        BitStateChange = 0,
        WordValueChange = 1,
        WindowInitiate = 2,
        WindowTerminate = 3
    }
}
