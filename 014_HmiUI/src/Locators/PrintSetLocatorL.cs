/*
 * Opens the print settings by creating the PrintSettingCmd menu command through reflection and
 * raising its click with empty arguments.
 */
using Hmi.Core.Tool;
using Hmi.Frame.Comm;
using System;

namespace Hmi.UI.Locators
{
    /// <summary>
    /// 打印设置定位器
    /// </summary>
    class PrintSetLocatorL : IGolobalSetLocator
    {
        /// <summary>
        /// 打印设置定位
        /// </summary>
        /// <param name="data"></param>
        public void GolobalSetLocate(object data)
        {
            IMenuCommand menucmd = ReflectHelper.CreateInstance<IMenuCommand>("Hmi.Units.Component", "Hmi.Units.Component.PrintSetting.PrintSettingCmd");

            // When no command instance is returned, the method ends quietly.
            if (menucmd != null)
            {
                menucmd.MenuClick(this, new EventArgs());
            }
        }
    }
}
