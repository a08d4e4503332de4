/*
 * Each value is its own bit, so a size can be combined with modifiers such as Float or BCD.
 * GetDigitalTypes reads the size flags from widest to narrowest.
 */
using System;

namespace Hmi.Project.Enums
{
    /// <summary>
    /// 变量的数据类型；带 s 的为连续多个（数组）
    /// </summary>
    [Flags]
    public enum VarDataTypes
    {
        Bit = 1,
        Byte = 2,
        Word = 4,
        DWord = 8,
        DDWord = 16,
        String = 32,
        Bytes = 64,
        Words = 128,
        DWords = 256,
        DDWords = 512,
        Float = 1024,
        BCD = 2048,
        DF = 4096,
        DWordOrder = 8192,
    }
}
