/*
 * Saves the current project. Unless saving raised the cancel flag, it then shows the new-project
 * dialog modally and disposes it afterwards.
 */
using Hmi.BaseTool;
using Hmi.Frame.Comm;
using Hmi.Project;
using Hmi.UI.Forms.General.NewProject.PrjHelper;
using Hmi.UI.General.NewProject;
using System;

namespace Hmi.UI.Menu.File
{
    class NewProjectCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            try
            {
                PrjHelper.Ins.SavePrj();
                // The flag is cleared before returning, so it does not stop the next command.
                if (ConstValueBase.IsCancelCloseProject)
                {
                    ConstValueBase.IsCancelCloseProject = false;
                    return;
                }

                using (NewProjectFrm newProj = new NewProjectFrm())
                {
                    newProj.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged with its full text and then rethrown unchanged.
                LoggingService.Error(ex.ToString());
                throw;
            }
        }
    }
}
