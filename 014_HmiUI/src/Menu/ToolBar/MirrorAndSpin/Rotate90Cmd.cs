/*
 * Menu command that calls Rotate90 on the current view's core, and does nothing when no view is
 * current.
 */
using Hmi.Frame.Comm;
using Hmi.OBVITEC.View;
using System;

namespace Hmi.UI.Menu.ToolBar.MirrorAndSpin
{
    public class Rotate90Cmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            if (HMIApp.Ins.CurObvitec != null)
                HMIApp.Ins.CurObvitec.ObvitecCore.Rotate90();
        }
    }
}
