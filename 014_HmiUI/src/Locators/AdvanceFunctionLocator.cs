/*
 * Opens the advanced function settings by creating the AdvanceFunctionSetCmd menu command through
 * reflection and firing its click with this locator as the sender.
 */
using Hmi.Core.Tool;
using Hmi.Frame.Comm;
using System;

namespace Hmi.UI.Locators
{
    /// <summary>
    /// 高级功能设置定位器
    /// </summary>
    class AdvanceFunctionLocator : IGolobalSetLocator
    {
        /// <summary>
        /// 定位高级功能设置
        /// </summary>
        /// <param name="data"></param>
        public void GolobalSetLocate(object data)
        {
            IMenuCommand menucmd = ReflectHelper.CreateInstance<IMenuCommand>("Hmi.Units.Component", "Hmi.Units.Component.AdvanceFunctionSet.AdvanceFunctionSetCmd");

            // The click is skipped when no command instance comes back, so the call then does
            // nothing.
            if (menucmd != null)
            {
                menucmd.MenuClick(this, new EventArgs());
            }
        }
    }
}
