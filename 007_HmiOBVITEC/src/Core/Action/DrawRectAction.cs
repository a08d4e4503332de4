/*
 * Uses DrawAction unchanged; the dragged rectangle becomes the shape's rectangle.
 */
using Hmi.OBVITEC.Core.Shape;

namespace Hmi.OBVITEC.Core.Action
{
    /// <summary>
    /// 画矩形：拖出的矩形即图元的矩形
    /// </summary>
    public class DrawRectAction : DrawAction
    {
        public DrawRectAction(BaseShape shape) : base(shape)
        {
        }
    }
}
