/*
 * Label variable kinds; every nonzero value is a single bit.
 */
using System;

namespace Hmi.BaseTool
{
    public enum LabelVarType
    {
        None = 0,
        Bit = 1,
        Byte = 2,
        String = 4,
        Array = 8,
        WString = 16,
        /// <summary>
        /// Aliases sharing values with Bit, Byte and Array.
        /// </summary>
        BitType = Bit,
        ByteType = Byte,
        Arr = Array,
        DWordFloat = 32,
        TypeOrder = 64,
        LWordString = 128,
        Unknow = 256
    }
}
