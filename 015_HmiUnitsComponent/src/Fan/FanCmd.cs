/*
 * Handles a menu click by building a 100×100 fan control, adding it to the current drawing through
 * the core's add-shape call, and then recording the same click in the tool box window's recently
 * used list.
 */
namespace Hmi.Units.Component.Fan
{
    using System;
    using Hmi.Core;
    using Hmi.UI;
    using Hmi.UI.Forms.MainWin;
    using Hmi.OBVITEC.Core.Comm;

    class FanCmd : Hmi.Frame.Comm.IMenuCommand
    {
        #region IMenuCommand 成员

        public void MenuClick(object sender, EventArgs e)
        {
            var size = new System.Drawing.Size(100, 100);
            var shape = new FanControl(size);
            shape.Size = size;
            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(shape, OBVITECInterfaceMethod.DoAddShape);

            IWinToolBox toolHelpWin = HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>("");
            toolHelpWin.AddRecently(sender, e);
        }

        #endregion
    }
}
