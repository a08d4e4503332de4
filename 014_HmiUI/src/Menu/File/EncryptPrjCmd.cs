/*
 * Encrypts the project, then saves it behind a waiting form.
 */
using Hmi.BaseTool;
using Hmi.Frame.Comm;
using Hmi.Project;
using Hmi.UI.Forms.General.NewProject.PrjHelper;
using System;

namespace Hmi.UI.Menu.File
{
    class EncryptPrjCmd : IMenuCommand
    {
        public async void MenuClick(object sender, EventArgs e)
        {
            // A false result from Encrypt ends the command with nothing saved.
            if (!PrjHelper.Ins.Encrypt())
            {
                return;
            }
            bool isSaved = PrjHelper.Ins.SetSaveConfig(false);
            // If the save configuration step fails, the project password is cleared before
            // returning, so no unsaved password stays on the project.
            if (!isSaved)
            {
                UIHelper.Ins.Project.Setting.PrjPwd = string.Empty;
                return;
            }
            await UIHelper.Ins.WaittingFormCaller.RunWaittingTaskAsync<bool>(PrjHelper.Ins.SaveProject, LanguageHelper.Ins.GetValueFromText("保存中......."));
        }
    }
}
