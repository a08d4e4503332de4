/*
 * Menu handler that creates a 400×200 XY trend chart control and passes it to the drawing core's
 * DrawShape in OnLButtonDown mode. It then records the click in the toolbox's recent list.
 */
using System;
using Hmi.UI;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.Comm;
using Hmi.Frame.Comm;
using Hmi.UI.Forms.MainWin;
using Hmi.Core;

namespace Hmi.Units.Component.XYTrendChart
{
    public class XYTrendChartCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            XYTrendChartControl trendControl = new XYTrendChartControl(new System.Drawing.Size(400, 200));
            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(trendControl, OBVITECInterfaceMethod.OnLButtonDown);
            var firstControlTool = HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>("");
            firstControlTool.AddRecently(sender, e);
        }
    }
}
