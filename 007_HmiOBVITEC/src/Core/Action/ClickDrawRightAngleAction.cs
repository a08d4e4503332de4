/*
 * Draws a right-angle polyline on top of ClickDrawAction by swapping in a DotPolyOnRightLine
 * preview and overriding the move and click handlers to use it. The double click still finishes
 * through the base class.
 */
using Hmi.OBVITEC.Core.Shape;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.OBVITEC.Core.Action
{
    /// <summary>
    /// 单击画直角折线(管道)：每段只能水平或竖直，双击结束
    /// </summary>
    public class ClickDrawRightAngleAction : ClickDrawAction
    {
        public ClickDrawRightAngleAction(BaseShape shape) : base(shape, new DotPolyOnRightLine())
        {
        }

        /// <summary>
        /// Typed view of the inherited preview; the cast holds because the constructor always
        /// passes a DotPolyOnRightLine.
        /// </summary>
        private DotPolyOnRightLine RightLine
        {
            get { return (DotPolyOnRightLine)polygonShape; }
        }

        public override void OnMouseMove(Point location, Keys modifierKeys)
        {
            // Before the first click nothing has been drawn yet, so refreshing is skipped until a
            // point exists.
            if (polygonShape.GetPoints().Count > 0)
            {
                polygonShape.Refresh(Sel);
            }
            polygonShape.UpdateCurPoint(location);
            if (polygonShape.GetPoints().Count > 0)
            {
                polygonShape.Refresh(Sel);
            }
        }

        public override void OnMouseClick(Point location, Keys modifierKeys)
        {
            polygonShape.UpdateCurPoint(location);
            // Called after UpdateCurPoint, so the preview's current point already matches the
            // click when the point is added.
            RightLine.AddPoint();
            polygonShape.Refresh(Sel);
        }

        public override void OnMouseDBClick(Point location, Keys modifierKeys)
        {
            // The flag is set before the base handler reads the points and ends the preview.
            RightLine.isDBClick = true;
            base.OnMouseDBClick(location, modifierKeys);
        }
    }
}
