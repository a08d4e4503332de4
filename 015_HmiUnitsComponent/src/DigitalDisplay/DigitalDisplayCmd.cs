/*
 * Places a new data display control, 80 by 30 pixels, through the current editor's DrawShape call
 * when the menu item is clicked. It then passes the click's sender and arguments to the toolbox
 * window's AddRecently.
 */
using System;
using Hmi.UI;
using Hmi.Core;
using Hmi.Frame.Comm;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;

namespace Hmi.Units.Component.DigitalDisplay {
  /// <summary>
  /// 菜单命令，在当前画面中绘制数据显示控件
  /// </summary>
  public class DigitalDisplayCmd :IMenuCommand {
    /// <summary>
    /// 菜单响应事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public void MenuClick(Object sender, EventArgs e) {
      System.Drawing.Size size = new System.Drawing.Size(80, 30);
      DigitalDisplayControl ctrl = new DigitalDisplayControl(size);
      HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(ctrl, OBVITECInterfaceMethod.Interface);
      // The toolbox window is looked up by type with an empty name.
      var prjWinCode = Core.HMICore.Ins.Frame.IMainForm.GetWin
        <UI.Forms.MainWin.IWinToolBox>("");
      prjWinCode.AddRecently(sender, e);
    }
  }
}
