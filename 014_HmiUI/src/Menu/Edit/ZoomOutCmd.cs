/*
 * Zooms the open page one step out. Only when the zoom changed does it recompute the visible area
 * at the new zoom and redraw the axes.
 */
using System;
using Hmi.Frame.Comm;
using Hmi.OBVITEC.View;
using Hmi.OBVITEC.Core.Comm;

namespace Hmi.UI.Menu.Edit
{
    public class ZoomOutCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            if (HMIApp.Ins.CurObvitec == null)
                return;
            // A false result means no step was taken, so nothing is redrawn.
            if (!HMIApp.Ins.CurObvitec.ObvitecCore.ScrlHlp.ZoomChange(false))
                return;
            HMIApp.Ins.CurObvitec.ObvitecCore.ScrlHlp.RefreshViewRect(HMIApp.Ins.CurObvitec.ObvitecCore.ScrlHlp.Zoom);
            HMIApp.Ins.CurObvitec.AsixInvalidate();
        }
    }
}
