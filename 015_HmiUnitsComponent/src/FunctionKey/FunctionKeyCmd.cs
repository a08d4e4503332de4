/*
 * Menu command that builds a 60×42 multi-function key, hands it to the current editor's DrawShape
 * with the MOUSE method, then records the command in the toolbox's recent list.
 */
using System;
using Hmi.Core;
using Hmi.Frame.Comm;
using Hmi.UI;
using Hmi.OBVITEC.Core.Comm;
using Hmi.UI.Forms.MainWin;

namespace Hmi.Units.Component.FunctionKey
{
    /// <summary>
    /// 菜单命令：在当前画面放置一个多功能键
    /// </summary>
    public class FunctionKeyCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            FunctionKeyControl ctrl = new FunctionKeyControl(new System.Drawing.Size(60, 42));
            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(ctrl, OBVITECInterfaceMethod.MOUSE);
            IWinToolBox toolBox = HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>();
            toolBox.AddRecently(sender, e);
        }
    }
}
