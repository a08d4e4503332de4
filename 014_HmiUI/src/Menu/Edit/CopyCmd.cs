/*
 * Copies the selection of the open page by sending the Ctrl+C action to its editor core.
 */
using Hmi.Core.UI.Menu;
using Hmi.Frame.Comm;
using Hmi.UI;
using Hmi.UI.Menu;
using System;

namespace Hmi.UI.Menu.Edit
{
    public class CopyCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            Hmi.OBVITEC.View.ObvitecView obvitec = UIHelper.Ins.CurObvitec;
            if (obvitec != null)
            {
                obvitec.ObvitecCore.Key_CtrC();
                // The paste menu entry is enabled right after the copy call.
                MenuMgr.MenuState("sys.prj.paste", true);
            }
        }
    }
}
