/*
 * Calls the editor core's UnUnion action on the open page. Nothing happens when no page is open.
 */
using Hmi.Frame.Comm;
using System;

namespace Hmi.UI.Menu.Edit
{
    public class UnUnionCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            if (HMIApp.Ins.CurObvitec != null)
                HMIApp.Ins.CurObvitec.ObvitecCore.UnUnion();
        }
    }
}
