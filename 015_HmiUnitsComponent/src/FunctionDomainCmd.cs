/*
 * Menu command that creates a new function-domain control and hands it to the current drawing
 * core, flagged as created from a menu-bar click. It then records the click in the tool box's
 * recently used list.
 */
using Hmi.Frame.Comm;
using Hmi.Project.Var;
using Hmi.Units.Component.FunctionDomain;
using Hmi.Units.Component.FunctionKey;
using Hmi.UI;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using System;
using System.Drawing;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Units.Basic;
using Hmi.Project.Control;
using Hmi.Project.Enums;

namespace Hmi.Units.Component
{
    public class FunctionDomainCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            // Each click makes a fresh control of size 40 by 18.
            var Control = new FunctionDomainControl(new Size(40, 18));
            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(Control, OBVITECInterfaceMethod.CreateFromMenuBarClick);

            var mainWin = Core.HMICore.Ins.Frame.IMainForm.GetWin<UI.Forms.MainWin.IWinToolBox>("");
            // Passes the original sender and event arguments on, so the tool box records the same
            // click that created the control.
            mainWin.AddRecently(sender, e);
        }

    }
}
