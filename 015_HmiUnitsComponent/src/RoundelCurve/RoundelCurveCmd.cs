/*
 * On a toolbox click, creates a 230 by 230 roundel curve control, hands it to the current core
 * with mouse attachment, and records the click among the toolbox's recent items.
 */
using System;
using Hmi.Frame.Comm;
using Hmi.Core;
using Hmi.UI.Forms.MainWin;
using Hmi.OBVITEC.Core;
using Hmi.OBVITEC.Core.Comm;
using System.Drawing;
using Hmi.UI;

namespace Hmi.Units.Component.RoundelCurve
{
    class RoundelCurveCmd : IMenuCommand
    {
        /// <summary>
        /// 左侧工具箱点击触发
        /// </summary>
        public void MenuClick(object sender, EventArgs e)
        {
            Size size = new Size(230, 230);
            RoundelCurveControl pictureBox = new RoundelCurveControl(size);
            pictureBox.Size = size;
            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(pictureBox, OBVITECInterfaceMethod.AttachMouse);
            // The toolbox window is looked up by its interface type with an empty name, and the
            // original sender and event arguments are passed on unchanged.
            IWinToolBox win = HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>("");
            win.AddRecently(sender, e);
        }
    }
}
