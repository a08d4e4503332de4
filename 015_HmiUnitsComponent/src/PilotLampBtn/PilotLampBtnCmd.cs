/*
 * Menu command that places a new status button control on the drawing surface and records the
 * click in the toolbox's recent list.
 */
using System.Windows.Forms;
using Hmi.UI;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.Comm;
using System.Drawing;
using Hmi.Frame.Comm;

namespace Hmi.Units.Component.PilotLampBtn
{

    /// <summary>
    /// 状态按钮
    /// </summary>
    public class PilotLampBtnCmd : IMenuCommand
    {
        public void MenuClick(object sender, System.EventArgs e)
        {
            // This size is not empty, so the control constructor keeps it rather than replacing it
            // with the configured default size.
            System.Drawing.Size size = new System.Drawing.Size(60, 60);
            PilotLampBtnControl control = new PilotLampBtnControl(size);
            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(control, OBVITECInterfaceMethod.OnMenu);
            Hmi.UI.Forms.MainWin.IWinToolBox toolbox = Hmi.Core.HMICore.Ins.Frame.IMainForm.GetWin<Hmi.UI.Forms.MainWin.IWinToolBox>("");
            // Runs only after the shape is drawn, and passes the menu sender on unchanged.
            toolbox.AddRecently(sender, e);
        }
    }
}
