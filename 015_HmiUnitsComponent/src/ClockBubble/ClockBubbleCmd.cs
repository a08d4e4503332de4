/*
 * Places a new clock bubble: MenuClick builds an 80×25 ClockBubbleControl and passes it to the
 * current drawing core's DrawShape in create mode.
 */
using Hmi.Core;
using Hmi.Frame.Comm;
using System;
using Hmi.UI.Forms.MainWin;
using Hmi.OBVITEC.Core.Comm;
using System.Drawing;

namespace Hmi.Units.Component.ClockBubble
{
    public class ClockBubbleCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            Size size = new Size(80, 25);
            ClockBubbleControl shape = new ClockBubbleControl(size);
            shape.Size = size;
            Hmi.UI.HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(shape, OBVITECInterfaceMethod.CreateType);
            IWinToolBox winToolbox = HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>("");
            // The click is then handed to the toolbox's AddRecently with its original sender and
            // arguments.
            winToolbox.AddRecently(sender, e);
        }
    }
}
