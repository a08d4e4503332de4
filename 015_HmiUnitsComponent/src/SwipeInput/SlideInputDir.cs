namespace Hmi.Units.Component.SwipeInput
{
    /// <summary>
    /// 滑动输入的方向（SwipeInputUnit.Dir）。SwipeInputControl 把 StartToSouth、SouthToStart 画成横向，
    /// StartToEast、EastToStart 画成纵向；单元与预览以 0、1 为横向，2、3 为纵向
    /// </summary>
    public enum SlideInputDir
    {
        /// <summary>
        /// 横向，从起点（左）开始
        /// </summary>
        StartToSouth = 0,
        /// <summary>
        /// 横向，向起点（左）增长
        /// </summary>
        SouthToStart = 1,
        /// <summary>
        /// 纵向，向起点（上）增长
        /// </summary>
        EastToStart = 2,
        /// <summary>
        /// 纵向，从起点（上）开始
        /// </summary>
        StartToEast = 3
    }
}
