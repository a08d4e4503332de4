/*
 * Handles a menu click by building a 110 by 85 valve control, handing it to the current editor
 * core to draw, then adding the clicked item to the toolbox's recent list.
 */
using Hmi.Core;
using Hmi.Frame.Comm;
using Hmi.UI.Forms.MainWin;
using Hmi.OBVITEC.Core.Comm;
using System;
using System.Drawing;

namespace Hmi.Units.Component.Valve
{
    class ValveCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            var size = new System.Drawing.Size(110, 85);
            var valve = new ValveControl(size);
            valve.Size = size;
            UI.HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(valve, OBVITECInterfaceMethod.NONE);
            var toolBox = HMICore.Ins.Frame.IMainForm.GetWin<UI.Forms.MainWin.IWinToolBox>();
            toolBox.AddRecently(sender, e);
        }
    }
}
