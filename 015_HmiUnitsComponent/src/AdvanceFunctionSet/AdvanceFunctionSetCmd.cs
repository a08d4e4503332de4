/*
 * Shows the advanced function settings form as a modal dialog and disposes it when it closes.
 */
using Hmi.Frame.Comm;
using System;

namespace Hmi.Units.Component.AdvanceFunctionSet
{
    /// <summary>
    /// 菜单命令：打开高级功能设置（AdvanceFunctionLocator 按类型名创建它）
    /// </summary>
    public class AdvanceFunctionSetCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            using (AdvanceFunctionSetForm frm = new AdvanceFunctionSetForm())
            {
                frm.ShowDialog();
            }
        }
    }
}
