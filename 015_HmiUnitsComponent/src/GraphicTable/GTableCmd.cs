/*
 * Toolbox command that builds a 200 by 100 table control and places it on the current window when
 * one is open. It records the tool as recently used even when no window is open.
 */
using System;
using System.Drawing;
using Hmi.Core;
using Hmi.Frame.Comm;
using Hmi.UI;
using Hmi.UI.Forms.MainWin;
using Hmi.OBVITEC.Core.Comm;

namespace Hmi.Units.Component.GraphicTable
{
    /// <summary>
    /// 工具箱中的表格：放置一个默认大小的表格
    /// </summary>
    internal class GTableCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            Size size = new Size(200, 100);
            var ctrl = new GTableControl(size);
            ctrl.Size = size;
            if (HMIApp.Ins.CurObvitec != null)
                HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(ctrl, OBVITECInterfaceMethod.NONE);
            IWinToolBox win = HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>("");
            win.AddRecently(sender, e);
        }
    }
}
