/*
 * Toolbox command that builds an 80 by 30 GArcControl and sets its Size again to that value. When
 * a drawing surface is open, it asks that surface to place the control in plain control drawing
 * mode, and it always records the click in the recently used list.
 */
using System;
using System.Drawing;
using Hmi.Units.ControlStyle;
using Hmi.UI;
using Hmi.UI.Forms.MainWin;
using Hmi.Core;
using Hmi.Frame.Comm;

namespace Hmi.Units.Component.GraphicArc
{
    internal class GraphicArcCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            Size hSize = new Size(80, 30);

            var ctrl = new GArcControl(hSize);
            ctrl.Size = hSize;

            if (HMIApp.Ins.CurObvitec != null)
                HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(ctrl, OBVITEC.Core.Comm.OBVITECInterfaceMethod.opera_DrawControl);
            IWinToolBox rwin = HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>("");
            rwin.AddRecently(sender, e);
        }
    }
}
