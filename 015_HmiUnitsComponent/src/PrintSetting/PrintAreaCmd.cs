/*
 * Menu handler that starts placing a print area: it builds an empty-sized PrintAreaControl, passes
 * it to the editor's shape-drawing call in continue-pen mode, then adds the command to the
 * toolbox's recent list.
 */
using Hmi.Frame.Comm;
using Hmi.Core;
using Hmi.UI;
using System;

namespace Hmi.Units.Component.PrintSetting
{
    public class PrintAreaCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            PrintAreaControl control = new PrintAreaControl(System.Drawing.Size.Empty);
            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(control, Hmi.OBVITEC.Core.Comm.OBVITECInterfaceMethod.CONTINUEPEN);
            Hmi.UI.Forms.MainWin.IWinToolBox winToolBox = HMICore.Ins.Frame.IMainForm.GetWin<Hmi.UI.Forms.MainWin.IWinToolBox>();
            winToolBox.AddRecently(sender, e);
        }
    }
}
