/*
 * Responds to a menu click by opening the address search-and-replace dialog with argument 0 and
 * disposing it after it closes.
 */
using Hmi.Frame.Comm;
using System;

namespace Hmi.Units.Component.SearchAndReplaceAddress
{
    /// <summary>
    /// 地址搜索命令
    /// </summary>
    internal class SearchCmd : IMenuCommand
    {
        /// <summary>
        /// 点击菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void MenuClick(object sender, EventArgs e)
        {
            // The using block releases the form once the modal ShowDialog call returns.
            using (SearchAndReplaceAddrForm search = new SearchAndReplaceAddrForm(0))
            {
                search.ShowDialog();
            }
        }
    }
}
