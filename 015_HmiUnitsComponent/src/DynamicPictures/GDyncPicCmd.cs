/*
 * Menu handler that creates an 80 by 80 dynamic picture control, adds it to the current canvas
 * with NormalAdd and adds the click to the toolbox's recent list.
 */
using Hmi.Core;
using Hmi.Frame.Comm;
using Hmi.UI;
using Hmi.UI.Forms.MainWin;
using Hmi.OBVITEC.Core.Comm;
using System;
using System.Drawing;

namespace Hmi.Units.Component.DynamicPictures
{
    class GDyncPicCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            Size size = new Size(80, 80);
            GDynPicControl control = new GDynPicControl(size);
            // Size is assigned again after construction.
            control.Size = size;
            var obvitec = HMIApp.Ins.CurObvitec;
            obvitec.ObvitecCore.DrawShape(control, OBVITECInterfaceMethod.NormalAdd);
            IWinToolBox toolBox = HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>();
            toolBox.AddRecently(sender, e);
        }
    }
}
