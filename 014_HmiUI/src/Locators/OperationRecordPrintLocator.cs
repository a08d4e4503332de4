/*
 * Opens the operation record printing screen by creating the OperationRecordPrintCmd menu command
 * through reflection and invoking its click handler.
 */
using Hmi.Core.Tool;
using Hmi.Frame.Comm;
using System;

namespace Hmi.UI.Locators
{
    /// <summary>
    /// 操作记录打印定位器
    /// </summary>
    class OperationRecordPrintLocator : IGolobalSetLocator
    {
        /// <summary>
        /// 操作记录打印定位器
        /// </summary>
        /// <param name="data"></param>
        public void GolobalSetLocate(object data)
        {
            IMenuCommand menucmd = ReflectHelper.CreateInstance<IMenuCommand>("Hmi.Units.Component", "Hmi.Units.Component.OperationRecord.OperationRecordPrintCmd");

            // The click runs only when reflection produced an IMenuCommand; otherwise nothing
            // happens.
            if (menucmd != null)
            {
                menucmd.MenuClick(this, new EventArgs());
            }
        }
    }
}
