/*
 * Declares a settable modified flag paired with a change notification event.
 */
using System;

namespace Hmi.BaseTool.Comm
{
    interface IModifyObject
    {
        bool IsModified { set; get; }
        event EventHandler OnModifiedChanged;
    }
}
