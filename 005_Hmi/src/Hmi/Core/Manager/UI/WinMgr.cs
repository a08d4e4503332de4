/*
 * Sends a docking form to the main form: the Document state adds it as a document, and any other
 * state adds it as a tool window. The WeifenLuo DockState is written out in full because
 * Hmi.Frame.Comm, which is also imported, declares its own DockState.
 */
using Hmi.Core.UI.Win;
using Hmi.Frame.Comm;
using WeifenLuo.WinFormsUI.Docking;

namespace Hmi.Core.Manager.UI
{
    public class WinMgr
    {
        public void AddFrm(BDockContent fm,WeifenLuo.WinFormsUI.Docking.DockState dockState)
        {
            if (dockState == WeifenLuo.WinFormsUI.Docking.DockState.Document) {
                HMICore.Ins.Frame.IMainForm.AddDoc(fm);
            }
            else {
                HMICore.Ins.Frame.IMainForm.AddWindow(fm);
            }
        }
    }
}
