/*
 * Menu handler that places a new 80 by 80 barcode control on the current drawing surface, then
 * adds the triggering tool to the toolbox's recently used list.
 */
using System;
using Hmi.Core;
using Hmi.Frame.Comm;
using Hmi.UI;
using Hmi.UI.Forms.MainWin;

namespace Hmi.Units.Component.BarCode
{
    class BarCodeCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {

            System.Drawing.Size size = new System.Drawing.Size(80, 80);
            BarCodeControl btn = new BarCodeControl(size);

            btn.Size = size;

            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(btn);

            IWinToolBox toolBox = HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>(string.Empty);
            toolBox.AddRecently(sender, e);
        }

    }
}
