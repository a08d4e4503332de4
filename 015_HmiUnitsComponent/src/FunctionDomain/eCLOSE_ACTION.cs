namespace Hmi.Units.Component.FunctionDomain
{
    /// <summary>
    /// 关闭窗口功能的动作（CloseWinFunc.Action）
    /// </summary>
    public enum eCLOSE_ACTION
    {
        /// <summary>
        /// 关闭编号为 WinNo 的窗口
        /// </summary>
        NO,
        /// <summary>
        /// 关闭所有窗口
        /// </summary>
        ALL
    }
}
