/*
 * Toggles the clicked menu item's check mark, then shows or hides the tool window registered as
 * "地址预览" to match it.
 */
using System;
using Hmi.Frame.Comm;
using Hmi.UI;
using Newtonsoft.Json;
using System.Windows.Forms;
using Hmi.Core;

namespace Hmi.UI.Menu.View
{
    class AddrPreviewCmd : IMenuCommand
    {

        /// <summary>
        /// 地址预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void MenuClick(object sender, EventArgs e)
        {
            (sender as ToolStripMenuItem).Checked = !(sender as ToolStripMenuItem).Checked;
            BDockContent dock = HMICore.Ins.Frame.IMainForm.FindToolWin("地址预览");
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
