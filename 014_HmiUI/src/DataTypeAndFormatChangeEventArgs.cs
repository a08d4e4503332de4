/*
 * Datatype is a second name for SelectedDataType and returns the same value; both values are fixed
 * when the event is built.
 */
using System;
using Hmi.Project.Enums;

namespace Hmi.UI
{
    /// <summary>The data type and format chosen in a GeneralAddrPanel.</summary>
    public class DataTypeAndFormatChangeEventArgs : EventArgs
    {
        public DataTypeAndFormatChangeEventArgs(VarDataTypes dataType, DigitalFmts format)
        {
            SelectedDataType = dataType;
            Format = format;
        }

        public VarDataTypes SelectedDataType { get; }

        public VarDataTypes Datatype => SelectedDataType;

        public DigitalFmts Format { get; }
    }
}
