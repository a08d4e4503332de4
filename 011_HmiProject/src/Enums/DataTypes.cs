/*
 * Six data type kinds numbered 0 to 5 implicitly.
 */
using System;

namespace Hmi.Project.Enums
{
    public enum DataTypes
    {
        Bool,
        Byte,
        Word,
        DWord,
        DDWord,
        String,
    }
}
