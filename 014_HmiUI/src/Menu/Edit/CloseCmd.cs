/*
 * Closes the current project while the editor keeps running. It saves first and stops if saving
 * raised the cancel flag. Otherwise it tells every open window, the menus and any project-close
 * listeners, then drops the project and forces a garbage collection.
 */
using Hmi.BaseTool;
using Hmi.Core;
using Hmi.Core.UI.Menu;
using Hmi.Core.UI.Win;
using Hmi.Frame.Comm;
using Hmi.Project;
using Hmi.UI.Forms.General.NewProject.PrjHelper;
using System;

namespace Hmi.UI.Menu.Edit
{
    class CloseCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            PrjHelper.Ins.SavePrj();
            // A set flag means the close was cancelled while saving. It is reset here so it does
            // not block the next command.
            if (ConstValueBase.IsCancelCloseProject)
            {
                ConstValueBase.IsCancelCloseProject = false;
                return;
            }
            HMICore.Ins.Frame.IMainForm.EachWin(win =>
            {
                if (win is IBaseWin)
                    (win as IBaseWin).OnProjectUnLoaded();
            });

            MenuMgr.MenuPrjClose();


            if (UIHelper.Ins.Project != null)
            {
                // Raised before the project is cleared below, because the event arguments read the
                // project's encryption setting.
                HMICore.Ins.Frame.Events.OnProjectClose?.Invoke(this, new Frame.AppEvents.ProjectEventArgs(HMICore.Ins.Project, UIHelper.Ins.Project.Setting.IsEncrypt));
            }
            UIHelper.Ins.Project = null; // closed: the next open or new asks no more about it
            Hmi.BaseTool.GCHelper.GCManual();
        }
    }
}
