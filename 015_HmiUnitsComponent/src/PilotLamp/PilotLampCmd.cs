/*
 * Places a new 60×60 PilotLampControl on the current screen and records the command in the
 * toolbox's recent items.
 */
using System;
using Hmi.Core;
using Hmi.Frame.Comm;
using Hmi.UI;
using Hmi.UI.Forms.MainWin;
using Hmi.OBVITEC.Core.Comm;

namespace Hmi.Units.Component.PilotLamp
{
    /// <summary>
    /// 工具箱中的指示灯：放置一个 60×60 的指示灯
    /// </summary>
    public class PilotLampCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            PilotLampControl ctrl = new PilotLampControl(new System.Drawing.Size(60, 60));
            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(ctrl, OBVITECInterfaceMethod.NONE);
            var toolbox = HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>();
            // Added after drawing, so the toolbox records the command that was just used.
            toolbox.AddRecently(sender, e);
        }
    }
}
