/*
 * Creates a 400×200 RecipeTableControl, hands it to the current editor core's DrawShape for
 * placement, then records this menu command in the toolbox's recently used list.
 */
using System;
using Hmi.Frame.Comm;
using System.Windows.Forms;
using Hmi.Project.Control;
using Hmi.Core;
using Hmi.UI.Forms.MainWin;
using Hmi.UI;

namespace Hmi.Units.Component.Recipe
{
    public class RecipeTableCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            var title = new RecipeTableControl(new System.Drawing.Size(400, 200));
            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(title);
            var toolBox = HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>("");
            toolBox.AddRecently(sender, e);
        }
    }
}
