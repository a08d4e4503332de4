/*
 * Menu command that places a new 400 by 200 data table control on the current drawing surface. It
 * then records the command in the toolbox window's recently used list.
 */
using Hmi.Core;
using Hmi.Frame.Comm;
using Hmi.UI;
using Hmi.UI.Forms.MainWin;
using Hmi.OBVITEC.Core.Comm;
using System;
using System.Drawing;

namespace Hmi.Units.Component.DataTables
{
    /// <summary>
    /// 数据表格图形插入
    /// </summary>
    public class DataTableCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            // 绘制出数据表格
            DataTableControl ctlDT = new DataTableControl(new Size(400,200));
            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(ctlDT, OBVITECInterfaceMethod.None);
            Hmi.UI.Forms.MainWin.IWinToolBox msg = HMICore.Ins.Frame.IMainForm.GetWin<Hmi.UI.Forms.MainWin.IWinToolBox>("");
            // Runs only after the shape has been drawn, and passes the original sender and event
            // arguments to the toolbox.
            msg.AddRecently(sender, e);
        }
    }
}
