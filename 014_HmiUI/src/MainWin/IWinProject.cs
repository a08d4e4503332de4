using Hmi.Project;
using Hmi.Project.Units;

namespace Hmi.UI.MainWin
{
    /// <summary>
    /// The project tree ("工程树"), as the macro editor, the template update and the system
    /// settings reach it through IMainForm.GetWin.
    /// </summary>
    public interface IWinProject
    {
        void InsertWindow(HMIWindow win);
        void RemoveWindow(int winId);
        void UpdateFunction(string key, PrjMacro macro, int type);
        void RemoveFunction(string macroName, int type);
        void UpdatePrjLibrary();
    }
}
