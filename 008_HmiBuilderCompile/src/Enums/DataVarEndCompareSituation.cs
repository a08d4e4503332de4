namespace Hmi.Builder.Compile.Enums
{
    /// <summary>
    /// 枚举：变量距离比较关系
    /// </summary>
    internal enum DataVarEndCompareSituation
    {
        /// <summary>
        /// 前段大于后段
        /// </summary>
        FirstEndLargerSecondEnd = 0,
        /// <summary>
        /// 前段等于后段
        /// </summary>
        FirstEndEqualsSecondEnd = 1,
        /// <summary>
        /// 前段小于后段
        /// </summary>
        FirstEndSmallerSecondEnd = 2
    }
}
