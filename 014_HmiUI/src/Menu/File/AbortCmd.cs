/*
 * Sends the Escape action to the open page's editor core, after checking the application, the page
 * and the core for null.
 */
using Hmi.Frame.Comm;
using System;

namespace Hmi.UI.Menu.File
{
    class AbortCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            if (HMIApp.Ins != null && HMIApp.Ins.CurObvitec != null &&
                HMIApp.Ins.CurObvitec.ObvitecCore != null)
                HMIApp.Ins.CurObvitec.ObvitecCore.Key_Escape();
        }
    }
}
