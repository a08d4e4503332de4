/*
 * Places a new 40×18 timer control on the drawing surface in selected-creation mode, then passes
 * the same click on to the toolbox window's recently used list.
 */
using Hmi.Core;
using Hmi.Frame.Comm;
using Hmi.UI;
using Hmi.UI.Forms.MainWin;
using Hmi.OBVITEC.Core.Comm;
using System;
using System.Drawing;

namespace Hmi.Units.Component.Timer
{
    internal class TimerCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            Size ToolSize = new Size(40, 18);

            TimerControl ctrl = new TimerControl(ToolSize);
            ctrl.Size = ToolSize;

            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(ctrl, OBVITECInterfaceMethod.SelectedCreat);


            var win = HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>();
            win.AddRecently(sender, e);
             
        }
    }
}
