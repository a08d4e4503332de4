using System;
using Hmi.Core;
using Hmi.Frame.Comm;
using Hmi.UI;
using Hmi.UI.Forms.MainWin;

namespace Hmi.Units.Component.OperationRecord
{
    /// <summary>
    /// Toolbox command that places an operation record display on the current window and lists itself as recently used.
    /// </summary>
    public class OperationRecordDisplayCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            var ctrl = new OperationRecordDisplayControl(System.Drawing.Size.Empty);
            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(ctrl);
            HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>("").AddRecently(sender, e);
        }
    }
}
