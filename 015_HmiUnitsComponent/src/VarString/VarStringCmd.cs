/*
 * Menu command for the variable-string control: it builds an 80 by 42 VarStringControl and passes
 * it to the current OBVITEC core's DrawShape in UserDraw mode.
 */
using Hmi.Core;
using Hmi.Frame.Comm;
using Hmi.UI;
using Hmi.UI.Forms.MainWin;
using Hmi.Units.Component;
using Hmi.Units.Component.VarString;
using Hmi.Units.ControlStyle;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.Units.Component.VarString
{
    /// <summary>
    /// 变量字符串
    /// </summary>
    public class VarStringCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            Size size = new Size(80, 42);
            // The size is not empty, so the constructor keeps 80 by 42 rather than Config.Size,
            // though it still takes the supported resource types from Config when Config is set.
            VarStringControl VarStringControl = new VarStringControl(size);
            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(VarStringControl, OBVITECInterfaceMethod.UserDraw);
            // The click goes into the toolbox's recently used list only after the shape has been
            // handed over.
            IWinToolBox toolBoxForm = HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>("");
            toolBoxForm.AddRecently(sender, e);
        }
    }
}
