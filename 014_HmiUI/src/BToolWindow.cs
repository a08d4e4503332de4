using Hmi.Frame.Comm;
using WeifenLuo.WinFormsUI.Docking;

namespace Hmi.UI
{
    /// <summary>
    /// Base of the editor's tool windows (project tree, toolbox, outline, output, properties,
    /// address preview). Closing one only hides it, so the View menu can show it again through
    /// IMainForm.FindToolWin; it docks anywhere but the document area.
    /// </summary>
    public class BToolWindow : BDockContent
    {
        public BToolWindow()
        {
            HideOnClose = true;
            DockAreas = DockAreas.Float | DockAreas.DockLeft | DockAreas.DockRight | DockAreas.DockTop | DockAreas.DockBottom;
        }
    }
}
