using System;

namespace Hmi.BaseTool.EventArg
{
    /// <summary>
    /// Event data carrying one integer, such as a page number or a selected index.
    /// </summary>
    public class IntEventArgs : EventArgs
    {
        public IntEventArgs(int value)
        {
            Info = value;
        }

        public int Info { get; }
    }
}
