/*
 * Opens the alarm login screen by creating the AlarmLoginCmd menu command through reflection and
 * invoking its MenuClick handler.
 */
using Hmi.Core.Tool;
using Hmi.Frame.Comm;
using System;

namespace Hmi.UI.Locators
{
    public class AlarmLoginLocator : IGolobalSetLocator
    {
        /// <summary>
        /// 全局设置定位
        /// </summary>
        /// <param name="data"></param>
        public void GolobalSetLocate(object data)
        {
            // The assembly and type are given as strings, so a renamed or moved command class only
            // shows up at run time.
            IMenuCommand menucmd = ReflectHelper.CreateInstance<IMenuCommand>("Hmi.Units.Component", "Hmi.Units.Component.Alarm.AlarmLoginCmd");

            if (menucmd != null)
            {
                menucmd.MenuClick(this, new EventArgs());
            }
        }
    }
}
