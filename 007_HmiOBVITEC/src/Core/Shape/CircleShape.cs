/*
 * Draws a green dashed ellipse inside a rectangle as a guide during automatic layout. UpdateRect
 * stores the bounds, and BeginDraw registers Draw as an assist handler on the selection's
 * DrawTool. Refresh repaints the current bounds inflated by the pen width, and EndDraw unregisters
 * the handler and repaints that area a last time. When dimension display is off, Refresh and both
 * draw calls do nothing.
 */
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Tool;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Hmi.OBVITEC.Core.Shape
{
    public class CircleShape : BaseShape
    {
        protected Rectangle rectangle;
        protected readonly int pensize = 2;

        /// <summary>
        /// 更新rectangle
        /// </summary>
        /// <param name="rect"></param>
        public virtual void UpdateRect(Rectangle rect)
        {
            // Only stores the bounds; nothing is repainted until Refresh is called.
            rectangle = rect;
        }

        /// <summary>
        /// 画虚线
        /// </summary>
        /// <param name="g"></param>
        public override void Draw(System.Drawing.Graphics g)
        {
            Pen pen = new Pen(Color.Green, pensize);
            pen.DashStyle = DashStyle.Dash;
            g.DrawEllipse(pen, rectangle);
        }

        /// <summary>
        /// 自动布局开始时调用，添加辅助绘制
        /// </summary>
        /// <param name="Sel"></param>
        public void BeginDraw(Selection Sel)
        {
            if (!ObvitecConfig.EnableDimensionShow) return;
            Sel.DrawTool.AddAssistDraw(new Core.DrawLayer.AssistDrawHandler(Draw));
        }

        /// <summary>
        /// 自动布局刷新时调用，重绘圆形所在区域
        /// </summary>
        /// <param name="Sel"></param>
        public void Refresh(Selection Sel)
        {
            if (!ObvitecConfig.EnableDimensionShow) return;
            // Only the current rectangle, inflated by the pen width, is invalidated, so the area
            // left by earlier bounds is not repainted by this call.
            Sel.DrawTool.Invalidate(RectTool.ExternalInflate(rectangle, pensize));
        }

        /// <summary>
        /// 自动布局结束时调用
        /// </summary>
        /// <param name="Sel"></param>
        public void EndDraw(Selection Sel)
        {
            if (!ObvitecConfig.EnableDimensionShow) return;
            Sel.DrawTool.RemoveAssistDraw(new Core.DrawLayer.AssistDrawHandler(Draw));
            Sel.DrawTool.Invalidate(RectTool.ExternalInflate(rectangle, pensize));
        }
    }
}
