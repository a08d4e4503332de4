/*
 * Menu command handler that creates an 80 by 30 macro map control, draws it onto the current
 * surface in normal mode, and then records the click in the toolbox's recently used list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Hmi.Frame.Comm;
using Hmi.Project.Units.Comm;
using Hmi.UI;
using Hmi.UI.Forms.MainWin;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;


namespace Hmi.Units.Component.Macro
{
    public class MacroMapCmd :IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            Size defSize = new Size(80, 30);
            MacroMapControl macroMapControl = new MacroMapControl(defSize);
            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(macroMapControl, OBVITECInterfaceMethod.Normal);
            IWinToolBox tool = Core.HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>("");
            tool.AddRecently(sender, e);
        }
    }
}
