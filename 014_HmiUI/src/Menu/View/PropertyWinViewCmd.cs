/*
 * Toggles the clicked menu item's check mark, then shows or hides the tool window registered as
 * "属性" to match it.
 */
using System;
using Hmi.Frame.Comm;
using System.Windows.Forms;
using Hmi.Core;

namespace Hmi.UI.Menu.View
{
    public class PropertyWinViewCmd : IMenuCommand
    {
        /// <summary>
        /// 属性窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void MenuClick(object sender, EventArgs e)
        {
            (sender as ToolStripMenuItem).Checked = !(sender as ToolStripMenuItem).Checked;
            BDockContent dock = HMICore.Ins.Frame.IMainForm.FindToolWin("属性");
            // The state after the flip decides the action, so clicking an unchecked item shows the
            // window.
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
