/*
 * Menu handler that creates an 80 by 80 multi-status keypad control, hands it to the current
 * drawing core to add, and then adds the command to the toolbox's recently used list.
 */
using Hmi.Core;
using Hmi.Frame.Comm;
using Hmi.UI;
using Hmi.UI.Forms.MainWin;
using Hmi.OBVITEC.Core.Comm;
using System;
using System.Drawing;

namespace Hmi.Units.Component.MultiStatusKeypad
{
    /// <summary>
    /// 多状态按钮菜单命令
    /// </summary>
    public class MultiStatusKeypadCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            Size size = new Size(80, 80);
            MultiStatusKeypadControl multiStatusKeypadControl = new MultiStatusKeypadControl(size);
            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(multiStatusKeypadControl, OBVITECInterfaceMethod.AddIN);

            IWinToolBox win = HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>();
            win.AddRecently(sender, e);
        }
    }
}
