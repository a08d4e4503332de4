namespace Hmi.Project.Var
{
    /// <summary>
    ///  过滤器
    /// </summary>
    public enum OpcuaStringType
    {
        /// <summary>
        /// 过滤全部
        /// </summary>
        ALl,

        /// <summary>
        /// 过滤String变量
        /// </summary>
        OnlyString,

        /// <summary>
        /// 过滤WString
        /// </summary>
        OnlyWString,
        /// <summary>
        ///  不含DateAndTime
        /// </summary>
        ExcludeDateAndTime,
        /// <summary>
        ///  包含DateAndTime
        /// </summary>
        ContainDateAndTime
    }
}
