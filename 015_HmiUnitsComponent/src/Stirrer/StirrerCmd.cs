/*
 * Menu handler that builds a 90×180 stirrer control, passes it to the current drawing core to be
 * created as a new shape, then adds the command to the toolbox's recently used list.
 */
using System;
using System.Drawing;

using Hmi.Core;
using Hmi.UI;
using Hmi.UI.Forms.MainWin;
using Hmi.OBVITEC;

namespace Hmi.Units.Component.Stirrer
{
    internal class StirrerCmd : Frame.Comm.IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            // A non-empty size stops the control constructor from falling back to the configured
            // default size.
            Size szdefaultSize = new Size(90, 180);

            StirrerControl control = new StirrerControl(szdefaultSize)
            {
                Size = szdefaultSize
            };
            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(control, OBVITEC.Core.Comm.OBVITECInterfaceMethod.Create);
            IWinToolBox win = HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>("");
            win.AddRecently(sender, e);
        }
    }
}
