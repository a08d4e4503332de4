namespace Hmi.UI
{
    /// <summary>
    /// Names the editor's windows are found by (IMainForm.GetWin, FindToolWin).
    /// </summary>
    public static class ProjectConst
    {
        /// <summary>The project tree, named by its title (UIKit.LoadDockFrms).</summary>
        public const string WINDOW_PROJECT = "工程树";
    }
}
