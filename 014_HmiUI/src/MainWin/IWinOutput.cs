namespace Hmi.UI.MainWin
{
    /// <summary>
    /// The output window ("输出窗口"): a log that the controls and checks write messages to.
    /// </summary>
    public interface IWinOutput
    {
        void AddDescLog(string msg);
    }
}
