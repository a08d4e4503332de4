/*
 * Adds a new 40×18 buzzer control to the current drawing as a shape, then records the menu entry
 * in the toolbox window's recently used list.
 */
using Hmi.Frame.Comm;
using System;
using Hmi.Units.Component.Buzzer;
using Hmi.UI;
using Hmi.UI.Forms.MainWin;
using System.Drawing;
using Hmi.OBVITEC.Core.Comm;
using Hmi.Core;

namespace Hmi.Units.Component.Buzzer
{
    class BuzzerCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            // The same size goes to the constructor and to Size, so the shape starts at 40×18
            // whatever the base constructor does with it.
            Size size = new Size(40, 18);
            var content = new BuzzerControl(size);
            content.Size = size;
            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(content, OBVITECInterfaceMethod.AddShape);

            var win = HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>("");
            win.AddRecently(sender, e);
        }
    }
}
