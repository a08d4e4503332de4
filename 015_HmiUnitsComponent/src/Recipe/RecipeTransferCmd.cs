/*
 * Menu command that, on each click, creates an 80×42 RecipeTransferControl, passes it to DrawShape
 * on the current drawing core, and then records the click in the toolbox's recently used list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Hmi.UI.Forms.MainWin;
using Hmi.Core;
using Hmi.Frame.Comm;
using Hmi.UI;
using Hmi.Project;
namespace Hmi.Units.Component.Recipe
{
    public class RecipeTransferCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            Size size = new Size(80, 42);
            RecipeTransferControl ctrl = new RecipeTransferControl(size);
            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(ctrl);
            IWinToolBox iTlb = HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>("");
            iTlb.AddRecently(sender, e);
        }
    }
}
