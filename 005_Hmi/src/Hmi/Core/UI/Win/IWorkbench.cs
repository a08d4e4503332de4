/*
 * Extends IBaseWin with open, close and focus callbacks and a way to get the workbench's content.
 */
using Hmi.Frame.Comm;

namespace Hmi.Core.UI.Win
{
    public interface IWorkbench:IBaseWin
    {
        void OnClose();

        void OnOpen();

        void OnLostFocus();

        void OnFocus();

        object Content();
    }
}
