/*
 * Short-backed enum of elementary data type names numbered 0 to 21.
 */
namespace Hmi.Project.Enums
{
    //编码格式
    public enum CodeSysTypes : short
    {
        /// <summary>
        /// Explicit values keep each member's number fixed if members are reordered.
        /// </summary>
        BOOL = 0,
        BYTE = 1,
        WORD = 2,
        DWORD = 3,
        LWORD = 4,
        SINT = 5,
        USINT = 6,
        INT = 7,
        UINT = 8,
        DINT = 9,
        UDINT = 10,
        LINT = 11,
        REAL = 12,
        LREAL = 13,
        STRING = 14,
        TIME = 15,
        TIME_OF_DAY = 16,
        DATE = 17,
        DATE_AND_TIME = 18,
        POINTER = 19,
        TYPE_REFERENCE = 20,
        WSTRING = 21
    }
}
