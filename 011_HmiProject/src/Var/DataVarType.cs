/*
 * Each value is a distinct power of two, from 1 for Bit up to 512 for BigString, with NONE as 0.
 */
namespace Hmi.Project.Var
{
    /// <summary>
    /// CodeSys/POU 标签的数据类型，编码与 VarDataTypes 相同，字符类按长度依次加倍
    /// </summary>
    public enum DataVarType : short
    {
        NONE = 0,
        DataType_Bit = 1,
        DataType_Byte = 2,
        DataType_Word = 4,
        DataType_DoubleWord = 8,
        DataType_QuadWord = 16,
        DataType_String = 32,
        DataType_Char = 64,
        DataType_WString = 128,
        DataType_Lchar = 256,
        DataType_BigString = 512,
    }
}
