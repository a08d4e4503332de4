/*
 * Places a new curve control from the menu: builds an 80x30 control, loads it into the current
 * Obvitec if one exists, then passes the click to the tool box window.
 */
using Hmi.Frame.Comm;
using Hmi.UI;
using Hmi.UI.Forms.MainWin;
using System;
using System.Drawing;

namespace Hmi.Units.Component.GraphicLine
{
    /// <summary>
    /// 实时曲线工具菜单命令
    /// </summary>
    internal class GraphicLineCmd : IMenuCommand
    {
        /// <summary>
        /// 实时曲线工具菜单点击命令
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">系统事件</param>
        public void MenuClick(object sender, EventArgs e)
        {
            Size size = new Size(80, 30);
            GLineControl comLogic = new GLineControl(size);
            // With no current Obvitec, the control is never loaded, but the click is still passed
            // on below.
            if (HMIApp.Ins.CurObvitec != null) HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(comLogic, OBVITEC.Core.Comm.OBVITECInterfaceMethod.LoadCtlToObvitec);

            var win = Core.HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>("");
            // Hands over the original sender and event arguments unchanged.
            win.AddRecently(sender, e);
        }
    }
}
