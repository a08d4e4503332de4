/*
 * Opens the system settings by creating the SysSetCmd menu command through reflection and clicking
 * it; the factory uses it for both SystemSet and TimeDateSet.
 */
using Hmi.Core.Tool;
using Hmi.Frame.Comm;
using System;

namespace Hmi.UI.Locators
{
    // 系统设置定位器
    public class SystemSetLocator : IGolobalSetLocator
    {
        /// <summary>
        /// 全局设置定位
        /// </summary>
        /// <param name="data"></param>
        public void GolobalSetLocate(object data)
        {
            // Unlike the other commands, this type name sits directly in the Hmi.Units.Component
            // namespace.
            IMenuCommand menucmd = ReflectHelper.CreateInstance<IMenuCommand>("Hmi.Units.Component", "Hmi.Units.Component.SysSetCmd");

            if (menucmd != null)
            {
                menucmd.MenuClick(this, new EventArgs());
            }
        }
    }
}
