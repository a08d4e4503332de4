/*
 * Opens the operation record settings by creating the OperationRecordSetCmd menu command through
 * reflection and triggering its MenuClick with this locator as the sender.
 */
using Hmi.Core.Tool;
using Hmi.Frame.Comm;
using System;

namespace Hmi.UI.Locators
{
    /// <summary>
    /// 操作记录设置定位器
    /// </summary>
    class OperationRecordLocator : IGolobalSetLocator
    {
        /// <summary>
        /// 操作记录设置定位器
        /// </summary>
        /// <param name="data"></param>
        public void GolobalSetLocate(object data)
        {
            IMenuCommand menucmd = ReflectHelper.CreateInstance<IMenuCommand>("Hmi.Units.Component", "Hmi.Units.Component.OperationRecord.OperationRecordSetCmd");

            // With no instance created, the method returns without effect.
            if (menucmd != null)
            {
                menucmd.MenuClick(this, new EventArgs());
            }
        }
    }
}
