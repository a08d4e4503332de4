using System;
using Hmi.Core;
using Hmi.Frame.Comm;
using Hmi.UI;
using Hmi.UI.Forms.MainWin;

namespace Hmi.Units.Component.Alarm.AlarmBar
{
    /// <summary>
    /// Toolbox command that places an alarm bar on the current window and lists itself as recently used.
    /// </summary>
    public class AlarmBarCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            var ctrl = new AlarmBarControl(System.Drawing.Size.Empty);
            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(ctrl);
            HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>("").AddRecently(sender, e);
        }
    }
}
