/*
 * Handles a menu or toolbox click by creating a 60×60 multi-state pilot lamp control and passing
 * it to the current drawing core's DrawShape with no interface method. It then records the clicked
 * item in the toolbox's recently used list.
 */
using System;
using Hmi.Frame.Comm;
using Hmi.UI;
using Hmi.Core;
using Hmi.BaseTool;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.Comm;
using Hmi.UI.Forms.MainWin;

namespace Hmi.Units.Component.MultiPilotLamp
{
    /// <summary>
    /// 点击菜单项时执行的操作，放入工具箱栏
    /// </summary>
    public class MultiPilotLampCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            MultiPilotLampControl multiPilotLampControl = new MultiPilotLampControl(new System.Drawing.Size(60, 60));
            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(multiPilotLampControl, OBVITECInterfaceMethod.NONE);

            var toolbox = HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>();
            toolbox.AddRecently(sender, e);
        }
    }
}
