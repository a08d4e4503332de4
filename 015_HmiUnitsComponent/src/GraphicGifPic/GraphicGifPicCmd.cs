/*
 * Creates a 180 by 160 GIF picture control and passes it to the drawing core to be placed by mouse
 * click. It then adds this command to the toolbox's recently used list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Hmi.Core;
using Hmi.Frame.Comm;
using Hmi.BaseTool;
using Hmi.OBVITEC;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using Hmi.UI;
using Hmi.UI.Forms.MainWin;
namespace Hmi.Units.Component.GraphicGifPic
{
    class GraphicGifPicCmd:IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            // Default size of a newly created picture control.
            Size size = new Size(180, 160); 
            GGifPicControl ggifPicControl = new GGifPicControl(size);
            ggifPicControl.Size = size;
            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(ggifPicControl, OBVITECInterfaceMethod.MouseUntilClick);
            IWinToolBox toolBox = HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>("");
            toolBox.AddRecently(sender, e);
        }
    }
}
