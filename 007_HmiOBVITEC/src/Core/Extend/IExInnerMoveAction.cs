using Hmi.OBVITEC.Core.Comm;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.OBVITEC.Core.Extend
{
    /// <summary>
    /// 扩展线条内部移动
    /// </summary>
    public interface IExInnerMoveAction
    {
        /// <summary>
        /// 在线条端点上按下鼠标
        /// </summary>
        void ExMouseDown(Point location, Keys modifierKeys);

        /// <summary>
        /// 在线条端点上移动鼠标
        /// </summary>
        void ExMouseMove(Point location, Keys modifierKeys);

        /// <summary>
        /// 在线条端点上放开按键
        /// </summary>
        void ExMouseUp(Point location, Keys modifierKeys);

        /// <summary>
        /// 获取游标类型
        /// </summary>
        CursorTypeInnerMove GetCursorType(Point location);

        /// <summary>
        /// 终止行为
        /// </summary>
        void AbortAction();
    }
}
