/*
 * Handles a menu click by building an XY line chart control at a fixed 400 by 200 size, passing it
 * to the current project's shape core to draw, then adding the clicked entry to the toolbox's
 * recent list.
 */
using Hmi.Core;
using Hmi.Frame.Comm;
using Hmi.Project.Units.Basic;
using Hmi.UI;
using Hmi.UI.Forms.MainWin;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using System;
using System.Drawing;

namespace Hmi.Units.Component.XYLineChart
{
    class XYLineChartCmd : IMenuCommand
    {
        /// <summary>
        /// 菜单点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void MenuClick(object sender, EventArgs e)
        {
            // 获取控件大小
            Size size = new Size(400, 200);

            // 通用逻辑
            XYLineChartControl xyLineChartView = new XYLineChartControl(size);
            // The size goes both to the constructor and to the Size property.
            xyLineChartView.Size = size;
            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(xyLineChartView, default(OBVITECInterfaceMethod));

            // 记录首选项
            IWinToolBox tlbx = HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>("");
            // The original sender and event args are forwarded so the toolbox can record this
            // exact menu item.
            tlbx.AddRecently(sender, e);
        }
    }
}
