using System;

namespace Hmi.BaseTool.EventArg
{
    /// <summary>
    /// Event data carrying one string, such as a log line or a selected name.
    /// </summary>
    public class StringEventArgs : EventArgs
    {
        public StringEventArgs(string value)
        {
            Value = value;
        }

        public string Value { get; }
    }
}
