/*
 * Dispatches global function menu items by item name. Only the item named usrpms is handled, and
 * it opens the user permission dialog modally.
 */
using Hmi.Core;
using Hmi.Frame.Comm;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.UI.General.Permission;
using Hmi.UI.Window;
using System;
using System.Windows.Forms;

namespace Hmi.UI.Menu.Setting
{
    class GlobalFuncCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            // The sender must be a ToolStripItem, or the cast throws.
            ToolStripItem item = (ToolStripItem)sender;
            if (item.Name == "usrpms")//用户权限管理
            {
                UserPermissionFrm userPermissionFrm = new UserPermissionFrm();
                if (userPermissionFrm.ShowDialog() == DialogResult.OK)
                {
                }
            }
        }
    }
}
