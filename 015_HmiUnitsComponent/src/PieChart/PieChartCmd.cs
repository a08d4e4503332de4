/*
 * Menu command that creates a 160 by 160 pie chart control, hands it to the drawing core as a new
 * shape, and records the clicked menu entry in the tool box's recently used list.
 */
using System;
using Hmi.Core;
using Hmi.Frame.Comm;
using Hmi.UI;
using Hmi.UI.Forms.MainWin;
using Hmi.OBVITEC.Core.Comm;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.Units.Component.PieChart
{
    class PieChartCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            Size size = new Size(160, 160);
            PieChartControl control = new PieChartControl(size);
            control.Size = size;
            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(control, OBVITECInterfaceMethod.NewShape);
            IWinToolBox toolBox = HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>();
            toolBox.AddRecently(sender, e);
        }
    }
}
