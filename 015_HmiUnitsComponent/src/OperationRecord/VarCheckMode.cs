namespace Hmi.Units.Component.OperationRecord
{
    /// <summary>
    /// 变量的种类，为 XJVarInfo.InitVarByRef 与 IndirectAddrInfo 的类型参数（0 字、1 位、2 字符串）
    /// </summary>
    public enum VarCheckMode
    {
        UWord = 0,
        WrBit = 1,
        String = 2,
    }
}
