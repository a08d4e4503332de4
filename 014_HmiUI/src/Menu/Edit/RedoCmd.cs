/*
 * Redoes the last undone edit of the open page by sending the Ctrl+Y action to its editor core.
 * With no page open, nothing happens.
 */
using Hmi.Frame.Comm;
using Hmi.UI.Menu;
using Hmi.OBVITEC.Core.Comm;
using System;

namespace Hmi.UI.Menu.Edit
{
    class RedoCmd : IMenuCommand
    {
        #region IMenuCommand Members

        public void MenuClick(object sender, EventArgs e)
        {
            Hmi.OBVITEC.View.ObvitecView obvitec = UIHelper.Ins.CurObvitec;
            if (obvitec != null)
            {
                obvitec.ObvitecCore.Key_CtrY();
            }
        }

        #endregion
    }
}
