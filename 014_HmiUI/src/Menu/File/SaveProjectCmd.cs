using Hmi.BaseTool;
using Hmi.Frame.Comm;
using Hmi.UI.Forms.General.NewProject.PrjHelper;
using System;

namespace Hmi.UI.Menu.File
{
    /// <summary>
    /// File > Save (Ctrl+S): saves the open project to its file, asking for one only when it has
    /// none yet or its encryption changed, behind the waiting form.
    /// </summary>
    class SaveProjectCmd : IMenuCommand
    {
        public async void MenuClick(object sender, EventArgs e)
        {
            if (UIHelper.Ins.Project == null || !PrjHelper.Ins.SetSaveConfig(false))
            {
                return;
            }
            await UIHelper.Ins.WaittingFormCaller.RunWaittingTaskAsync<bool>(PrjHelper.Ins.SaveProject, LanguageHelper.Ins.GetValueFromText("保存中......."));
        }
    }
}
