/*
 * On a toolbox click, creates a 450 by 200 trend chart control and passes it to the current
 * drawing core, which attaches it to the mouse for placing. The click is then added to the
 * toolbox's recent list.
 */
using System;
using System.Drawing;
using Hmi.Core;
using Hmi.Frame.Comm;
using Hmi.OBVITEC.Core.Comm;
using Hmi.UI;
using Hmi.UI.Forms.MainWin;

namespace Hmi.Units.Component.TrendChart
{
    class TrendChartCmd : IMenuCommand
    {
        /// <summary>
        /// 左侧工具箱点击触发
        /// </summary>
        public void MenuClick(object sender, EventArgs e)
        {
            TrendChartControl trendChart = new TrendChartControl(new Size(450, 200));
            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(trendChart, OBVITECInterfaceMethod.AttachMouse);
            HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>("").AddRecently(sender, e);
        }
    }
}
