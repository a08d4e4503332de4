/*
 * Menu command that creates a 200 by 50 ScaleControl, passes it to DrawShape on the current
 * ObvitecCore, and then gives the original sender and event arguments to the main form's toolbox
 * window as a recent item.
 */
using Hmi.Frame.Comm;
using Hmi.UI;
using Hmi.UI.Forms.MainWin;
using System;
using Hmi.Core;

namespace Hmi.Units.Component.GraphicScale
{
    /// <summary>
    /// 插入刻度
    /// </summary>
    class ScaleCmd : IMenuCommand
    {
        #region IMenuCommand 成员

        public void MenuClick(object sender, EventArgs e)
        {
            System.Drawing.Size size = new System.Drawing.Size(200, 50);
            ScaleControl ctrl = new ScaleControl(size);
            ctrl.Size = size;
            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(ctrl);
            var win = Hmi.Core.HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>();
            // AddRecently runs only after DrawShape returns, so the toolbox records the click
            // after the control has been handed over.
            win.AddRecently(sender, e);
        }

        #endregion
    }
}
