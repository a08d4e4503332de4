namespace Hmi.Builder.Compile.Enums
{
    /// <summary>
    /// 枚举：变量距离比较关系
    /// </summary>
    public enum DataVarRelationEnum
    {
        /// <summary>
        /// 默认：完全不包含
        /// </summary>
        NoIn = 0,
        /// <summary>
        /// ID1 在 ID2中
        /// </summary>
        ID1InID2 = 1,
        /// <summary>
        /// ID2 在 ID1中
        /// </summary>
        ID2InID1 = 2,
        /// <summary>
        /// ID1 == ID2
        /// </summary>
        ID1EQID2 = 4,
        /// <summary>
        /// ID1 > ID2
        /// </summary>
        ID1GTID2 = 8,

        /// <summary>
        /// ID1 &lt; ID2
        /// </summary>
        ID1LTID2 = 0x10,


    }

    /// <summary>
    /// OK is zero, so a default CompileResultCode reads as success.
    /// </summary>
    public enum CompileResultCode
    {
        //
        // 摘要:
        //     成功
        OK = 0,
        //
        // 摘要:
        //     失败
        FAIL = 1,
        /// <summary>
        /// The output was written, but a step that does not stop the compile failed.
        /// </summary>
        CompileFailedHaveBug = 2
    }
}
