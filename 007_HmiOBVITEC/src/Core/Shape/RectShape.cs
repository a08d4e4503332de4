/*
 * Paints a dashed rectangle outline as an assist drawing, optionally rotated about its centre and
 * mirrored across its centre lines. The rectangle, angle and mirror state come from the
 * constructors and the Update methods, but only the full constructor sets the rotate and mirror
 * switches. Draw composes these settings into a temporary transform and restores the Graphics
 * state afterwards. BeginDraw, Refresh and EndDraw register, repaint and unregister it, and do
 * nothing while dimension display is off.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.DrawLayer;

namespace Hmi.OBVITEC.Core.Shape
{
    public class RectShape : BaseShape
    {
        protected Rectangle rectangle = new Rectangle();//坐标和长宽的集合
        /// <summary>
        /// The _roate angle
        /// 旋转角度
        /// </summary>
        private float roateAngle;
        /// <summary>
        /// The mirror status
        /// 镜像状态，0无镜像，1左右镜像，2左右上下镜像 ，3上下镜像
        /// </summary>
        private int mirrorStatus;
        /// <summary>
        /// The _enable roate
        /// 是否进行了旋转
        /// </summary>
        private bool enableRoate;
        /// <summary>
        /// The _enable mirror
        /// 是否进行镜像
        /// </summary>
        private bool enableMirror;

        private Color paintColor = Color.Green; // 显示的颜色

        /// <summary>
        /// Readonly, yet the constructors may assign it, replacing the default of 2.
        /// </summary>
        protected readonly int pensize = 2; // 显示的线宽，适应缩放

        public RectShape()
            : base()
        {

        }


        public RectShape(int pensize, Color paintColor)
            : this()
        {
            this.pensize = pensize;
            this.paintColor = paintColor;

        }
        /// <summary>
        /// Initializes a new instance of the <see cref="RectShape"/> class.
        /// 构造方法
        /// </summary>
        /// <param name="rectangle">矩形坐标</param>
        /// <param name="pensize">笔的粗细</param>
        /// <param name="paintColor">笔的颜色</param>
        /// <param name="enableRoate">是否允许旋转</param>
        /// <param name="roateAngle">旋转的角度</param>
        /// <param name="enableMirror">是否允许镜像</param>
        /// <param name="mirrorStatus">镜像的状态</param>
        public RectShape(System.Drawing.Rectangle rectangle, int pensize, Color paintColor, bool enableRoate, float roateAngle, bool enableMirror, int mirrorStatus): this()
        {
            this.rectangle = rectangle;
            this.pensize = pensize;
            this.paintColor = paintColor;
            this.roateAngle = roateAngle;
            this.enableRoate = enableRoate;
            this.enableMirror = enableMirror;
            this.mirrorStatus = mirrorStatus;
        }

        public virtual void UpdateRect(Rectangle rect)
        {
            rectangle = rect;
        }

        /// <summary>
        /// Updates the angle.
        /// </summary>
        /// <param name="angle">The angle.</param>
        public virtual void UpdateRoateAngle(float angle)
        {
            roateAngle = angle;
        }
        /// <summary>
        /// Updates the status.
        /// </summary>
        /// <param name="status">The status.</param>
        public virtual void UpdateMirrorStatus(int status)
        {
            mirrorStatus = status;
        }

        public override void Draw(Graphics g)
        {
            // Saving the state lets the Restore at the end undo the transform set below.
            GraphicsState tempState = g.Save();
            Pen tempPen = new Pen(paintColor, pensize);
            tempPen.DashStyle = DashStyle.Dash;

            if (enableRoate || enableMirror)
            {
                // Graphics.Transform returns a copy, so changes made here take effect only once it
                // is assigned back.
                Matrix tempMatrix = g.Transform;
                if (true == enableRoate)
                {
                    
                    // Rotating by 360 minus the angle is the same as rotating by the negative
                    // angle. RotateAt prepends, so the rotation acts in rectangle coordinates
                    // before the existing transform.
                    tempMatrix.RotateAt(360 - roateAngle, new PointF(rectangle.X + rectangle.Width / 2, rectangle.Y + rectangle.Height / 2));
                }
                if (true == enableMirror)
                {
                    switch (mirrorStatus)
                    {
                        case MirrorStateEM.None:

                            break;
                        case MirrorStateEM.PortraitMirror:
                            // Scaling by -1 and then shifting by 2X+W maps x to 2X+W-x, which
                            // swaps the left and right edges: with X 10 and W 20, x 10 becomes 30
                            // and 30 becomes 10. Both steps are appended, so they act after the
                            // existing transform.
                            tempMatrix.Scale(-1, 1, MatrixOrder.Append);
                            tempMatrix.Translate(2 * rectangle.X + rectangle.Width, 1, MatrixOrder.Append);
                            break;
                        case MirrorStateEM.B_diagonalMirror:
                            // Flips both axes; Y is mapped the same way using 2Y+H.
                            tempMatrix.Scale(-1, -1, MatrixOrder.Append);
                            tempMatrix.Translate(2 * rectangle.X + rectangle.Width,  2 * rectangle.Y + rectangle.Height, MatrixOrder.Append);
                            break;
                        case MirrorStateEM.F_diagonalMirror:
                            // Flips only Y, about the rectangle's horizontal centre line.
                            tempMatrix.Scale(1, -1, MatrixOrder.Append);
                            tempMatrix.Translate(1,2 * rectangle.Y + rectangle.Height, MatrixOrder.Append);
                            break;

                    }                

                }
                g.Transform = tempMatrix;
                g.DrawRectangle(tempPen, rectangle);
            }
            else
                g.DrawRectangle(tempPen, new Rectangle(rectangle.Width>4? rectangle.X + 2:rectangle.X, rectangle.Height >4? rectangle.Y + 2:rectangle.Y, rectangle.Width>4? rectangle.Width - 4:rectangle.Width, rectangle.Height>4? rectangle.Height - 4:rectangle.Height));
            g.Restore(tempState);

        }

        public void BeginDraw(Selection Sel)
        {
            if (!ObvitecConfig.EnableDimensionShow) return;
            Sel.DrawTool.AddAssistDraw(new AssistDrawHandler(Draw));
        }


        public void Refresh(Selection Sel)
        {
            if (!ObvitecConfig.EnableDimensionShow) return;
            // Only the unrotated rectangle, grown by the pen width, is repainted.
            Sel.DrawTool.Invalidate(RectTool.ExternalInflate(rectangle, pensize));
        }

        public void EndDraw(Selection Sel)
        {
            if (!ObvitecConfig.EnableDimensionShow) return;
            Sel.DrawTool.RemoveAssistDraw(new AssistDrawHandler(Draw));
            Sel.DrawTool.Invalidate(RectTool.ExternalInflate(rectangle, pensize));
            // Also repaints the smallest upright box around the rectangle rotated by the same 360
            // minus angle that Draw uses, so a rotated outline is fully erased.
            Sel.DrawTool.Invalidate(RectTool.GetRotateRectOuterMinRect(RectTool.ExternalInflate(rectangle, pensize),360 - roateAngle));
        }
    }
}
