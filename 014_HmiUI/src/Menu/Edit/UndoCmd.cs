/*
 * Undoes the last edit of the open page by sending the Ctrl+Z action to its editor core. With no
 * page open, nothing happens.
 */
using System;
using Hmi.Frame.Comm;
using Hmi.OBVITEC.View;
using Hmi.UI.Menu;
using Hmi.OBVITEC.Core.Comm;

namespace Hmi.UI.Menu.Edit
{
    public class UndoCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            ObvitecView obvitec = UIHelper.Ins.CurObvitec;
            if (obvitec != null)
            {
                obvitec.ObvitecCore.Key_CtrZ();
            }
        }
    }
}
