using System;

namespace Hmi.UI
{
    /// <summary>
    /// A control's state in the renderer: the handle of its model there (CtrPtr, zero until
    /// first rendered) and whether its JSON must be sent again on the next render (IsUpdate 1).
    /// </summary>
    public class HdcRenderHelper
    {
        public IntPtr CtrPtr { get; set; } = IntPtr.Zero;
        public char IsUpdate { get; set; } = (char)1;
    }
}
