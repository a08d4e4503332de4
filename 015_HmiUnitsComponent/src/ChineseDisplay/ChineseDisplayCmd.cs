/*
 * Menu command that places an 80 by 30 Chinese display control on the current screen through the
 * drawing core. It then records the click in the toolbox's recently used list.
 */
using System;
using Hmi.Core;
using Hmi.Frame.Comm;
using Hmi.UI;
using Hmi.OBVITEC.Core.Comm;
using Hmi.UI.Forms.MainWin;

namespace Hmi.Units.Component.ChineseDisplay
{
    /// <summary>
    /// 菜单命令：在当前画面放置一个中文显示控件
    /// </summary>
    public class ChineseDisplayCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            ChineseDisplayControl ctrl = new ChineseDisplayControl(new System.Drawing.Size(80, 30));
            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(ctrl, OBVITECInterfaceMethod.Interface);
            IWinToolBox toolBox = HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>();
            toolBox.AddRecently(sender, e);
        }
    }
}
