namespace Hmi.Project.Enums
{
    /// <summary>
    /// 触发条件
    /// </summary>
    public enum BitTrigConditions
    {
        /// <summary>
        /// Implicit values: 上升沿 is 0 and 下降沿 is 1.
        /// </summary>
        上升沿,
        下降沿,
    }
}
