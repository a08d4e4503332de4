/*
 * Menu command that builds a 260 by 50 SwipeInputControl, passes it to the current OBVITEC core's
 * DrawShape in UserDraw mode, and then adds the click to the toolbox's recently used list.
 */
using Hmi.Frame.Comm;
using Hmi.UI;
using Hmi.UI.Forms.MainWin;
using Hmi.OBVITEC.Core.Comm;
using System;

namespace Hmi.Units.Component.SwipeInput
{
    class SwipeInputCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            var rect = new System.Drawing.Size(260, 50);
            var shape = new SwipeInputControl(rect);
            shape.Size = rect;
            var win = HMIApp.Ins.CurObvitec;
            win.ObvitecCore.DrawShape(shape, OBVITECInterfaceMethod.UserDraw);
            //添加到近期使用历史
            IWinToolBox toolBoxForm = Core.HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>("");
            // The original sender and event args are passed on unchanged, so the toolbox records
            // this same menu click.
            toolBoxForm.AddRecently(sender, e);
        }
    }
}
