/*
 * Toolbox command that creates a 60 by 42 key control, hands it to the current window for
 * placement with the MOUSE method, and adds the tool to the recently used list.
 */
using System;
using Hmi.Core;
using Hmi.Frame.Comm;
using Hmi.UI;
using Hmi.OBVITEC.Core.Comm;
using Hmi.UI.Forms.MainWin;

namespace Hmi.Units.Component.Keypad
{
    /// <summary>
    /// 菜单命令：在当前画面放置一个键盘按键
    /// </summary>
    public class KeypadCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            KeypadControl keypadControl = new KeypadControl(new System.Drawing.Size(60, 42));
            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(keypadControl, OBVITECInterfaceMethod.MOUSE);
            IWinToolBox toolBox = HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>();
            toolBox.AddRecently(sender, e);
        }
    }
}
