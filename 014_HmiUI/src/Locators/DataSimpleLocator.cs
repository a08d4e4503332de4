/*
 * Opens the data sampling settings by creating the DataSimpleCmd menu command through reflection
 * and raising its click with empty event arguments.
 */
using Hmi.Core.Tool;
using Hmi.Frame.Comm;
using System;

namespace Hmi.UI.Locators
{
    /// <summary>
    /// 数据采样定位器
    /// </summary>
    class DataSimpleLocator : IGolobalSetLocator
    {
        /// <summary>
        /// 定位数据采样设置
        /// </summary>
        /// <param name="data"></param>
        public void GolobalSetLocate(object data)
        {
            IMenuCommand menucmd = ReflectHelper.CreateInstance<IMenuCommand>("Hmi.Units.Component", "Hmi.Units.Component.DataHandle.DataSimpleCmd");

            // A missing instance simply skips the click rather than raising an error here.
            if (menucmd != null)
            {
                menucmd.MenuClick(this, new EventArgs());
            }
        }
    }
}
