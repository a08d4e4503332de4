/*
 * Saves the current project, stops if saving raised the cancel flag, and otherwise starts opening
 * another project.
 */
using Hmi.BaseTool;
using Hmi.Frame.Comm;
using Hmi.UI.Forms.General.NewProject.PrjHelper;
using System;

namespace Hmi.UI.Menu.File
{
    public class OpenProjectCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            PrjHelper.Ins.SavePrj();
            if (ConstValueBase.IsCancelCloseProject)
            {
                ConstValueBase.IsCancelCloseProject = false;
                return;
            }
            // Called without awaiting, so the click handler returns as soon as the call returns.
            PrjHelper.Ins.OpenProjectAsync();
        }
    }
}
