/*
 * Saves the project. Unless saving raised the cancel flag, it then closes the project module and
 * ends the whole process with exit code 0.
 */
using Hmi.BaseTool;
using Hmi.Frame.Comm;
using Hmi.UI.Forms.General.NewProject.PrjHelper;
using System;

namespace Hmi.UI.Menu.File
{
    class CloseProjectCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            PrjHelper.Ins.SavePrj();
            // The flag is reset before returning, so it does not block a later command.
            if (ConstValueBase.IsCancelCloseProject)
            {
                ConstValueBase.IsCancelCloseProject = false;
                return;
            }
            Hmi.Core.HMICore.Ins.ProjectManager.FModule.Close();
            System.Environment.Exit(0);
        }
    }
}
