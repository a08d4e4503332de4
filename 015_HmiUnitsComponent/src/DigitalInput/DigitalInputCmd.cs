/*
 * Menu handler that creates an 80 by 30 digital input control, hands it to the current canvas core
 * to draw, and adds the click to the toolbox's recent list.
 */
using Hmi.Core;
using Hmi.Frame.Comm;
using Hmi.UI;
using Hmi.UI.Forms.MainWin;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.Units.Component.DigitalInput {
    public class DigitalInputCmd : IMenuCommand {
        public void MenuClick(object sender, EventArgs e) {//菜单点击
            Size size = new Size(80, 30);
            DigitalInputControl control = new DigitalInputControl(size);


            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(control);
            IWinToolBox toolBox = HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>();
            toolBox.AddRecently(sender, e);
        }
    }
}
