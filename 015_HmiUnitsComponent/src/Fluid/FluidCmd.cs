/*
 * Toolbox command that builds an 80 by 30 FluidControl when clicked, hands it to the current
 * drawing surface in catheter drawing mode so the user can finish placing it, and then records the
 * click in the toolbox's recently used list.
 */
using System;
using System.Drawing;
using Hmi.Units.ControlStyle;
using Hmi.UI;
using Hmi.UI.Forms.MainWin;
using Hmi.Core;
using Hmi.Frame.Comm;

namespace Hmi.Units.Component.Fluid
{
    // 工具栏入口
    internal class FluidCmd : IMenuCommand
    {
        /// <summary>
        /// 创建一个自定义组件 并定义好初始大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void MenuClick(object sender, EventArgs e)
        {
            // 初始化控件尺寸
            var hSize = new Size(80, 30);
            var ctrl = new FluidControl(hSize);

            // 开始在界面上预显示（但还没完成着）
            if (HMIApp.Ins.CurObvitec != null) HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(ctrl, OBVITEC.Core.Comm.OBVITECInterfaceMethod.opera_DrawCatheter);

            // 添加最近面板
            IWinToolBox rwin = HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>("");
            // The recent entry is added even when no drawing surface is open and nothing was
            // drawn.
            rwin.AddRecently(sender, e);
        }
    }
}
