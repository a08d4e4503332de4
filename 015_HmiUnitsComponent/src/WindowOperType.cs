namespace Hmi.Units.Component
{
    /// <summary>
    /// 画面切换功能的动作（SwitchScreenFunc.Action）：0 起始画面，1 前幅画面，2 切换到 WinNo 的画面
    /// </summary>
    public enum WindowOperType
    {
        OpenWindow = 2,
    }
}
