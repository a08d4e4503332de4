using Hmi.Core;
using Hmi.Frame.Comm;
using Hmi.UI.Forms.MainWin;
using Hmi.OBVITEC.Core.Comm;
using System;
using System.Drawing;

namespace Hmi.Units.Component.WaterPump
{
    class WaterPumpCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            // The same size goes to the constructor and to Size, so the unit's Width and Height
            // match the shape before it is drawn.
            var size = new System.Drawing.Size(110, 85);
            var waterPump = new WaterPumpControl(size);
            waterPump.Size = size;
            UI.HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(waterPump, OBVITECInterfaceMethod.NONE);
            // Records the command in the toolbox's recently used list after the water pump is placed.
            var asd = HMICore.Ins.Frame.IMainForm.GetWin<UI.Forms.MainWin.IWinToolBox>(UI.Forms.MainWin.StrIndex.WinCanvas);
            asd.AddRecently(sender, e);
        }
    }
}
