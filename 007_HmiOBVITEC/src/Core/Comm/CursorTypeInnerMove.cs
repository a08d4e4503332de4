using System.Windows.Forms;

namespace Hmi.OBVITEC.Core.Comm
{
    /// <summary>
    /// -1 clears the cursor state back to none.
    /// </summary>
    public enum CursorTypeInnerMove
    {
        /// <summary>
        /// 清除状态
        /// </summary>
        Nothing = -1,

        /// <summary>
        /// 左右 箭头
        /// </summary>
        LeftRight = 0,

        /// <summary>
        /// 上下 箭头
        /// </summary>
        TopBottom = 1,

        /// <summary>
        /// 文本行间距
        /// </summary>
        Configure = 2,
        /// <summary>表格行线：上下拖动</summary>
        Row = TopBottom,
        /// <summary>表格列线：左右拖动</summary>
        Col = LeftRight
    }
}//end namespace
