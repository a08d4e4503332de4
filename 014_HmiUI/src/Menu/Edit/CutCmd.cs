/*
 * Cuts the selection of the open page by sending the Ctrl+X action to its editor core. With no
 * page open, nothing happens.
 */
using System;
using Hmi.Frame.Comm;
using Hmi.UI.Menu;

namespace Hmi.UI.Menu.Edit
{
    public class CutCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            Hmi.OBVITEC.View.ObvitecView obvitec = UIHelper.Ins.CurObvitec;
            if (obvitec != null)
            {
                obvitec.ObvitecCore.Key_CtrX();
            }
        }
    }
}
