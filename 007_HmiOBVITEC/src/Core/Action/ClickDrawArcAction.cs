/*
 * Arc drawing reuses the behaviour of ClickDrawSingleLineAction unchanged and only passes the
 * shape to it.
 */
using Hmi.OBVITEC.Core.Shape;

namespace Hmi.OBVITEC.Core.Action
{
    /// <summary>
    /// 单击画圆弧：起点和终点两次单击，交给图元的SClick
    /// </summary>
    internal class ClickDrawArcAction : ClickDrawSingleLineAction
    {
        public ClickDrawArcAction(BaseShape shape) : base(shape)
        {
        }
    }
}
