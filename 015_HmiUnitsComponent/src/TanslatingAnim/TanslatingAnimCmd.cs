/*
 * Menu command that creates an 80x30 TanslatingAnimControl and hands it to the current editor's
 * core for drawing, when an editor is open. It then records the click in the toolbox window's
 * recent items.
 */
using System;
using Hmi.UI.Forms.MainWin;
using Hmi.UI;
using Hmi.Core;
using Hmi.Frame.Comm;

namespace Hmi.Units.Component.TanslatingAnim
{
    class TanslatingAnimCmd : IMenuCommand
    {
        #region 接口IMenuCommand方法
        public void MenuClick(object sender, EventArgs e)
        {
            System.Drawing.Size s = new System.Drawing.Size(80, 30);
            var shape = new TanslatingAnimControl(s);
            if (HMIApp.Ins.CurObvitec != null)
                HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(shape);
            IWinToolBox win = HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>();
            win.AddRecently(sender, e);
        }
        #endregion 接口IMenuCommand方法
    }
}
