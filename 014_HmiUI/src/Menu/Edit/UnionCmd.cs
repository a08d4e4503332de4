/*
 * Calls the editor core's Union action on the open page. Nothing happens when no page is open.
 */
using System;
using Hmi.Frame.Comm;
using Hmi.OBVITEC.View;
using Hmi.UI.Menu;


namespace Hmi.UI.Menu.Edit
{
    public class UnionCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            if (HMIApp.Ins.CurObvitec != null)
                HMIApp.Ins.CurObvitec.ObvitecCore.Union();
        }
    }
}
