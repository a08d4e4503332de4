/*
 * Menu command that creates a 200×200 DashboardControl, hands it to the current OBVITEC core's
 * DrawShape with the OPERATE method, then forwards the click's sender and arguments to the toolbox
 * window's AddRecently.
 */
using System;
using Hmi.Frame.Comm;
using Hmi.UI;
using Hmi.UI.Forms.MainWin;
using Hmi.OBVITEC.Core.Comm;

namespace Hmi.Units.Component.Dashboard
{
    class DashboardCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            var csize = new System.Drawing.Size(200, 200);

            DashboardControl pD = new DashboardControl(csize);
            pD.Size = csize;
            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(pD, OBVITECInterfaceMethod.OPERATE);

            var mw = Hmi.Core.HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>("");
            mw.AddRecently(sender, e);
        }
    }
}
