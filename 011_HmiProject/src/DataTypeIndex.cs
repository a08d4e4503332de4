/*
 * Exposes the String flag of VarDataTypes (32) as a short, for comparisons with stored type
 * numbers.
 */
using Hmi.Project.Enums;

namespace Hmi.Project
{
    /// <summary>
    /// 变量数据类型（DataVarInfo.DataType）的取值
    /// </summary>
    public static class DataTypeIndex
    {
        public const short String = (short)VarDataTypes.String;
    }
}
