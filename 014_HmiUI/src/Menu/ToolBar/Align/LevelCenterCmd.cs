/*
 * Menu command that calls CenterH on the current view's core, and does nothing when no view is
 * current.
 */
using Hmi.Frame.Comm;
using Hmi.OBVITEC.View;
using System;

namespace Hmi.UI.Menu.ToolBar.Align
{
    public class LevelCenterCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            if (HMIApp.Ins.CurObvitec != null)
                HMIApp.Ins.CurObvitec.ObvitecCore.CenterH();
        }
    }
}
