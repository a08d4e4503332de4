namespace Hmi.Project.Modules.Var
{
    /// <summary>
    /// OPC UA 服务器节点的数据类型，值为 OPC UA 内置类型的编号
    /// </summary>
    public enum OPCUAServerNodeType
    {
        Boolean = 1,
        SByte = 2,
        Byte = 3,
        Int16 = 4,
        UInt16 = 5,
        Int32 = 6,
        UInt32 = 7,
        Int64 = 8,
        UInt64 = 9,
        Float = 10,
        Double = 11,
        String = 12,
        DateTime = 13,
    }
}
