/*
 * Menu command that calls LeftMove(false) on the current view's core, and does nothing when no
 * view is current.
 */
using Hmi.Frame.Comm;
using Hmi.OBVITEC.View;
using System;

namespace Hmi.UI.Menu.ToolBar.Move
{
    public class LeftMoveCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            if (HMIApp.Ins.CurObvitec != null)
                HMIApp.Ins.CurObvitec.ObvitecCore.LeftMove(false);
        }
    }
}
