namespace Hmi.Core.UI.Win
{
    /// <summary>
    /// The project tree window: it gets the project loaded and unloaded notifications that
    /// PrjHandler hands to every IBaseWin.
    /// </summary>
    public interface IProjectWin : IBaseWin
    {
    }
}
