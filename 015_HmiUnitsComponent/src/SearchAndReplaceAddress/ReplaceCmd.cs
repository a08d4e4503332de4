/*
 * Responds to a menu click by opening the address search-and-replace dialog with argument 1 and
 * disposing it after it closes.
 */
using Hmi.Frame.Comm;
using System;

namespace Hmi.Units.Component.SearchAndReplaceAddress
{
    /// <summary>
    /// 条件替换
    /// </summary>
    internal class ReplaceCmd : IMenuCommand
    {
        /// <summary>
        /// 点击菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void MenuClick(object sender, EventArgs e)
        {
            // Passing 1 here, where SearchCmd passes 0, is the only difference between the two
            // commands.
            using (SearchAndReplaceAddrForm addr = new SearchAndReplaceAddrForm(1))
            {
                addr.ShowDialog();
            }
        }
    }
}
