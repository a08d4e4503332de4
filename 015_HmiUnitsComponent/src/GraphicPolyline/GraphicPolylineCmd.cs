/*
 * Handles a menu click by creating an 80 by 30 polyline control, drawing it through CurObvitec
 * with mouse input, then adding the click to the toolbox's recently used list.
 */
using Hmi.Core;
using Hmi.Frame.Comm;
using Hmi.UI;
using Hmi.UI.Forms.MainWin;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.Units.Component.GraphicPolyline
{
    internal class GraphicPolylineCmd : IMenuCommand
    {

        public void MenuClick(object sender, EventArgs e)
        {
            Size sSize = new Size(80, 30);
            GPolylineControl spolyline = new GPolylineControl(sSize);

            // Without a CurObvitec nothing is drawn, but the click is still added to the recently
            // used list below.
            if (HMIApp.Ins.CurObvitec != null)
                HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(spolyline, global::Hmi.OBVITEC.Core.Comm.OBVITECInterfaceMethod.DrawMouseInput);

            IWinToolBox win = HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>("");
            win.AddRecently(sender, e);
        }
    }
}
