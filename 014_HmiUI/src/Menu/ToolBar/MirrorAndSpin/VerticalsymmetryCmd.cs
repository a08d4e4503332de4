/*
 * Calls the editor core's Verticalsymmetry action on the open page. Nothing happens when no page
 * is open.
 */
using System;
using Hmi.Frame.Comm;

namespace Hmi.UI.Menu.ToolBar.MirrorAndSpin
{
    public class VerticalsymmetryCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            if (null != HMIApp.Ins.CurObvitec)
                HMIApp.Ins.CurObvitec.ObvitecCore.Verticalsymmetry();
        }
    }
}
