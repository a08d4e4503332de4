namespace Hmi.Project.Enums
{
    /// <summary>
    /// 设备树与列表收缩与展开状态
    /// </summary>
    public enum ExpandState
    {
        /// <summary>
        /// 展开
        /// </summary>
        Expand = 0,
        /// <summary>
        /// 收缩
        /// </summary>
        Collapse = 1,
        /// <summary>
        /// 没用
        /// </summary>
        None = 2,
    }
}
