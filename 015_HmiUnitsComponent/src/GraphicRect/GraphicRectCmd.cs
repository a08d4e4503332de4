/*
 * Menu command that creates a 100 by 50 rectangle control, adds it to the current drawing, and
 * then passes the click to the toolbox's AddRecently.
 */
using Hmi.Frame.Comm;
using Hmi.UI;
using Hmi.OBVITEC.Core.Comm;
using Hmi.UI.Forms.MainWin;
using Hmi.OBVITEC.Core.Shape;
using System;
using System.Drawing;

namespace Hmi.Units.Component.GraphicRect
{
    class GraphicRectCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            Size size = new System.Drawing.Size(100, 50);
            GRectangleControl ctrl = new GRectangleControl(size);
            ctrl.Size = size;
            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(ctrl, OBVITECInterfaceMethod.ld__add);

            IWinToolBox iWinToolBox = Hmi.Core.HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>("");
            // The original sender and event arguments are forwarded unchanged to the toolbox.
            iWinToolBox.AddRecently(sender, e);
        }
    }

}
