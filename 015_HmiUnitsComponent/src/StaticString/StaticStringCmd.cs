/*
 * Menu entry that creates a 60 by 25 static string control, hands it to the current editor core to
 * draw as a new shape, then records the click in the toolbox's recent list.
 */
using Hmi.Frame.Comm;
using Hmi.UI;
using Hmi.UI.Forms.MainWin;
using Hmi.OBVITEC.Core.Comm;
using System;
using System.Drawing;

namespace Hmi.Units.Component.StaticString
{
    /// <summary>
    /// 静态文字菜单入口
    /// </summary>
    public class StaticStringCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            Size size = new Size(60, 25);
            StaticStringControl radio = new StaticStringControl(size);
            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(radio, OBVITECInterfaceMethod.new_);
            IWinToolBox tb = Hmi.Core.HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>("");
            tb.AddRecently(sender, e);
        }
    }
}
