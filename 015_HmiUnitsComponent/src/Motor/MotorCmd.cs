/*
 * Menu command that creates a 110x80 motor control, passes it to the drawing core for display,
 * then adds the clicked item to the toolbox's recently used list.
 */
using Hmi.Frame.Comm;
using Hmi.UI.Forms.MainWin;
using System;

namespace Hmi.Units.Component.Motor
{
    public class MotorCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            System.Drawing.Size sz = new System.Drawing.Size(110, 80);

            MotorControl unit = new MotorControl(sz);
            unit.Size = sz;
            UI.HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(unit, Hmi.OBVITEC.Core.Comm.OBVITECInterfaceMethod.ObjectDisplay);
            IWinToolBox winTB = Core.HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>();
            // The original sender and event args are forwarded so the toolbox can record this
            // command.
            winTB.AddRecently(sender, e);
        }
    }
}
