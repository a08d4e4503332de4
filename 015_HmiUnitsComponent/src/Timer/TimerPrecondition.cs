namespace Hmi.Units.Component.Timer
{
    /// <summary>
    /// 定时器的前置条件（TimerUnit.Precondition）：0 常量，1 由寄存器指定
    /// </summary>
    public enum TimerPrecondition
    {
        Contanst = 0,
        RegisterSpecific = 1
    }
}
