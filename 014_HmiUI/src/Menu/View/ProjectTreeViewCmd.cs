/*
 * Toggles the clicked menu item's check mark, then shows or hides the tool window registered as
 * "工程树" to match it.
 */
using System;
using Hmi.Frame.Comm;
using Hmi.UI;
using Newtonsoft.Json;
using System.Windows.Forms;
using Hmi.Core;

namespace Hmi.UI.Menu.View                                                                                                             
{
    public class ProjectTreeViewCmd : IMenuCommand
    {
        /// <summary>
        /// 工程树
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void MenuClick(object sender, EventArgs e)
        {
            (sender as ToolStripMenuItem).Checked = !(sender as ToolStripMenuItem).Checked;
            // The window is looked up again on every click rather than kept in a field.
            BDockContent dock = HMICore.Ins.Frame.IMainForm.FindToolWin("工程树");
            // The state after the flip decides the action: an unchecked item becomes checked and
            // shows the window.
            if ((sender as ToolStripMenuItem).Checked == true)
            {
                dock.Show();
            }
            else
            {
                dock.Hide();
            }
        }
    }
}
