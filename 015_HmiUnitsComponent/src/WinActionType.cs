namespace Hmi.Units.Component
{
    /// <summary>
    /// 调用窗口功能的动作（OpenWinFunc.Action）：0 为切换到 ExchangeWinNo 的窗口
    /// </summary>
    public enum WinActionType
    {
        OpenWindow = 0,
    }
}
