/*
 * Runs the save configuration step, saves the project behind a waiting form, and then refreshes
 * the main window title.
 */
using Hmi.BaseTool;
using Hmi.Core;
using Hmi.Frame.Comm;
using Hmi.Project.Control;
using Hmi.UI.Forms.General.NewProject.PrjHelper;
using System;

namespace Hmi.UI.Menu.File
{
    class SaveProjectAsCmd : IMenuCommand
    {
        public async void MenuClick(object sender, EventArgs e)
        {
            // A false result ends the command before anything is saved.
            if (!Hmi.UI.Forms.General.NewProject.PrjHelper.PrjHelper.Ins.SetSaveConfig(true))
            {
                return;
            }
            await UIHelper.Ins.WaittingFormCaller.RunWaittingTaskAsync<bool>(PrjHelper.Ins.SaveProject, LanguageHelper.Ins.GetValueFromText("保存中......."));
            if (HMIApp.Ins.CurObvitec != null)
            {
                Hmi.Project.Units.HMIWindow window = ProjectControl.Instance.ProjectPagesControl.GetWindow(HMIApp.Ins.CurObvitec.ObvitecId);
                // The title joins the project name and the open page's window name. For example,
                // project Line1 with page Main gives Line1 - Main.
                HMICore.Ins.Frame.IMainForm.SetAppTitle(UIHelper.Ins.Project.Info.PrjName + " - " + window.WinName);
            }
        }
    }
}
