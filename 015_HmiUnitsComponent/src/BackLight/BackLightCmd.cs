/*
 * Handles the menu command that places a new 40 by 18 backlight control on the current drawing
 * surface and then records the command in the toolbox's recently used list.
 */
using Hmi.Core;
using Hmi.Frame.Comm;
using Hmi.UI;
using Hmi.UI.Forms.MainWin;
using Hmi.OBVITEC.Core.Comm;
using System;
using System.Drawing;

namespace Hmi.Units.Component.BackLight
{
    class BackLightCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
          Size  size = new Size(40, 18);
            BackLightControl backLightControl = new BackLightControl(size);
            backLightControl.Size = size;
            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(backLightControl, OBVITECInterfaceMethod.AddIN);

            IWinToolBox win = HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>();
            win.AddRecently(sender, e);
        }


    }
}
