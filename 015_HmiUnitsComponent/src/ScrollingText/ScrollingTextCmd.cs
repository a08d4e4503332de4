/*
 * Menu handler that creates a 160x30 scrolling-text control and has the current screen's core draw
 * it as a shape. It then records the clicked menu item in the toolbox's recent list, using the
 * same sender and args.
 */
using System;
using Hmi.Core;
using Hmi.Frame.Comm;
using Hmi.UI;
using Hmi.OBVITEC.Core.Comm;
using Hmi.UI.Forms.MainWin;

namespace Hmi.Units.Component.ScrollingText
{
    /// <summary>
    /// 菜单命令：在当前画面放置一个滚动文字控件
    /// </summary>
    public class ScrollingTextCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            ScrollingTextControl ctrl = new ScrollingTextControl(new System.Drawing.Size(160, 30));
            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(ctrl, OBVITECInterfaceMethod.Interface);
            IWinToolBox toolBox = HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>();
            toolBox.AddRecently(sender, e);
        }
    }
}
