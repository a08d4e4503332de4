/*
 * Menu command that calls SameWidth on the current view's core, and does nothing when no view is
 * current.
 */
using Hmi.Frame.Comm;
using Hmi.OBVITEC.View;
using System;

namespace Hmi.UI.Menu.ToolBar.Size
{
    public class WidthEqualCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            if (HMIApp.Ins.CurObvitec != null)
                HMIApp.Ins.CurObvitec.ObvitecCore.SameWidth();
        }
    }
}
