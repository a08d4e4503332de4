/*
 * Handles a menu click by passing a new report control to the current OBVITEC core's DrawShape
 * with the Click method, then passing the click's sender and arguments to the main window's
 * toolbox AddRecently.
 */
using System;
using System.Drawing;
using Hmi.Core;
using Hmi.Frame.Comm;
using Hmi.UI;
using Hmi.UI.Forms.MainWin;
using Hmi.OBVITEC;
using Hmi.OBVITEC.Core;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;

namespace Hmi.Units.Component.ReportForm
{
    internal class ReportCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            // An empty size makes the report take its default size from UnitsConvert.xml.
            ReportControl report = new ReportControl(Size.Empty);

            // The report is drawn before the toolbox is updated, so if DrawShape throws,
            // AddRecently is not reached.
            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(report, OBVITECInterfaceMethod.Click);

            IWinToolBox win = HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>("");
            win.AddRecently(sender, e);
        }
    }
}
